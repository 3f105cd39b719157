/*
 * Runs album searches against the music store service. Results are kept in one observable
 * collection, which a paged view created in the constructor wraps. PerformSearch sets IsBusy,
 * attaches a completion handler to the client, logs, and then starts the asynchronous call. The
 * handler replaces the collection's contents and clears IsBusy.
 */
using System.Runtime.CompilerServices;
using Castle.Core.Logging;
using MusicStore.Silverlight.Infrastructure;
using MusicStore.Silverlight.MusicStoreService;
using MusicStore.Silverlight.Views;
using System.Collections.ObjectModel;
using System.Windows.Data;
using MusicStore.Silverlight.Helpers;

namespace MusicStore.Silverlight.ViewModels
{
  public class SearchViewModel : ViewModel, ISearchViewModel
  {
    private ILogger m_logger;
    private PagedCollectionView m_searchResults;

    public SearchViewModel()
    {
      // Field initializers run before the constructor body, so the collection already exists here.
      SearchResults = new PagedCollectionView(_internalSearchResult);
    }

    public ISearchView View
    {
      // Returns null when the attached view is not an ISearchView.
      get { return ((IViewModel)this).View as ISearchView; }
    }

    public ILogger Logger
    {
      get { return m_logger; }
      set { m_logger = value; }
    }


    public PagedCollectionView SearchResults
    {
      get { return m_searchResults; }
      set { m_searchResults = value; }
    }

    public void PerformSearch(string query)
    {
      IsBusy = true;

      MusicStoreServiceClient proxy = ServiceHelper.GetServiceClient();
      // The handler is attached before the call starts, so the completion event is not missed.
      proxy.SearchAlbumsCompleted += delegate(object sender, SearchAlbumsCompletedEventArgs e)
                                     {
                                       if (e.Error == null)
                                       {
                                         // Refilling the same collection keeps the paged view
                                         // bound to it, and the paged view follows through change
                                         // notifications.
                                         _internalSearchResult.Clear();

                                         foreach (AlbumSummary album in e.Result)
                                         {
                                           _internalSearchResult.Add(album);
                                         }

                                         // Logger is used without a null check, so it must be set
                                         // before PerformSearch runs.
                                         Logger.Info("VM - Search Completed");
                                         IsBusy = false;
                                       }
                                       else
                                       {
                                         Logger.ErrorFormat(e.Error, "VM - Error performing search with query: {0}", query);
                                         // IsBusy is cleared before rethrowing, so the busy state
                                         // does not stay set after a failure.
                                         IsBusy = false;
                                         throw e.Error;
                                       }
                                     };

      Logger.InfoFormat("VM - Performing search with query: {0}", query);
      proxy.SearchAlbumsAsync(query);
    }

    private readonly ObservableCollection<AlbumSummary> _internalSearchResult = new ObservableCollection<AlbumSummary>();
  }
}
