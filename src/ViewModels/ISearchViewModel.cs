/*
 * Search view model contract. PerformSearch runs a query, results are exposed as a paged view, and
 * View narrows the base view to ISearchView.
 */
using System.Runtime.CompilerServices;
using System.Windows.Data;
using MusicStore.Silverlight.Infrastructure;
using MusicStore.Silverlight.MusicStoreService;
using MusicStore.Silverlight.Views;

namespace MusicStore.Silverlight.ViewModels
{
  public interface ISearchViewModel : IViewModel
  {
    ISearchView View { get; }

    PagedCollectionView SearchResults { get; set; }

    void PerformSearch(string query);
  }
}
