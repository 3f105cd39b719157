/*
 * Views and view models reference each other, and view models also report a busy flag.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace MusicStore.Silverlight.Infrastructure
{
  public interface IView
  {
    IViewModel ViewModel { get; set; }
  }

  public interface IViewModel
  {
    IView View { get; set; }

    bool IsBusy { get; }
  }
}
