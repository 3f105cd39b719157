/*
 * An IDispatcher that runs delegates straight away on the calling thread and exposes no
 * Dispatcher, for use with UiThread where no UI thread exists.
 */
namespace MusicStore.Silverlight.Infrastructure
{
    using System;
    using System.Windows.Threading;

    public class NullDispatcher : IDispatcher
    {
        public Dispatcher Dispatcher
        {
            get { return null; }
        }

        public void Run(Action a)
        {
            a();
        }

        public void Run(Delegate d, params object[] args)
        {
            // DynamicInvoke wraps any exception thrown by the delegate in a
            // TargetInvocationException.
            d.DynamicInvoke(args);
        }
    }
}
