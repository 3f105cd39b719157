/*
 * Wraps a Silverlight Dispatcher so both Run overloads queue the delegate with BeginInvoke and
 * return at once; the delegate runs later on the dispatcher's thread.
 */
namespace MusicStore.Silverlight.Infrastructure
{
    using System;
    using System.Windows.Threading;

    public class UiDispatcher : IDispatcher
    {
        /// <summary>
        /// The dispatcher is stored unchecked, so a null one only fails when Run is first called.
        /// </summary>
        public UiDispatcher(Dispatcher dispatcher)
        {
            this.Dispatcher = dispatcher;
        }

        public Dispatcher Dispatcher { get; private set; }

        public void Run(Action a)
        {
            this.Dispatcher.BeginInvoke(a);
        }

        public void Run(Delegate d, params object[] args)
        {
            this.Dispatcher.BeginInvoke(d, args);
        }
    }
}
