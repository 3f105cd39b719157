using System;
using System.Windows.Threading;
using System.Windows;
using Castle.Core.Logging;

namespace MusicStore.Silverlight.Infrastructure
{
  public interface IDispatcher
  {
    System.Windows.Threading.Dispatcher Dispatcher { get; }

    /// <summary>
    /// Runs the action on the UI thread.
    /// </summary>
    void Run(Action a);

    /// <summary>
    /// Allows background threads to process their UI calls on the UI thread.  Assumes the delgate to be a void since
    /// this method does not return a value.
    /// </summary>
    void Run(Delegate d, params object[] args);
  }
}
