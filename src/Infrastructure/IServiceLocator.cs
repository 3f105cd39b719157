/*
 * Contract for resolving components by type or by registered name, for checking names, and for
 * configuration callbacks.
 */
using System;
using System.Windows;
using Castle.MicroKernel;
using Castle.Windsor;

namespace MusicStore.Silverlight.Infrastructure
{
  public interface IServiceLocator
  {
    T Resolve<T>();
    T Resolve<T>(string name);

    bool CanResolve(string name);

    void Configure(Action<object> configAction);
  }
}
