/*
 * Search view contract that exposes its view model typed as ISearchViewModel.
 */
using MusicStore.Silverlight.Infrastructure;
using MusicStore.Silverlight.ViewModels;

namespace MusicStore.Silverlight.Views
{
  public interface ISearchView : IView
  {
    ISearchViewModel ViewModel { get; }
  }
}
