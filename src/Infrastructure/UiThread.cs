/*
 * Static access point holding one IDispatcher, set through SetDispatcher during startup and used
 * by both Run overloads, so whether work is queued or run inline depends on the implementation
 * installed. Calling Run before any dispatcher is set throws an ArgumentNullException with an
 * empty parameter name and a message telling the caller to initialize it.
 */
namespace MusicStore.Silverlight.Infrastructure
{
    using System;

    public static class UiThread
    {
        private static IDispatcher Dispatcher;
        
        public static void SetDispatcher(IDispatcher dispatcher)
        {
            // Each call replaces the previous dispatcher; passing null returns to the state that
            // EnsureDispatcher rejects.
            UiThread.Dispatcher = dispatcher;
        }

        public static void Run(Action a)
        {
            EnsureDispatcher();
            Dispatcher.Run(a);
        }

        public static void Run(Delegate d, params object[] args)
        {
            EnsureDispatcher();
            Dispatcher.Run(d, args);
        }

        private static void EnsureDispatcher()
        {
            if (Dispatcher == null)
                throw 
                    new ArgumentNullException(
                          "",
                          "Call UiThread.SetDispatcher() during the application initialization passing in a UiDispatcher or a NullDispatcher object");
        }
    }
}
