/*
 * Search page that binds itself to its search view model when loaded. It runs a search from the q
 * query string or from the search button. It navigates to /Album/{id} when a result is clicked,
 * and to /Album/0 to create a new album.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Input;
using MusicStore.Silverlight.ViewModels;
using MusicStore.Silverlight.Infrastructure;
using Castle.Core.Logging;
using MusicStore.Silverlight.Helpers;

namespace MusicStore.Silverlight.Views
{
  public partial class Search : Page, ISearchView
  {
    #region Magic
    public ILogger Logger { get; set; }

    IViewModel IView.ViewModel { get; set; }
    public ISearchViewModel ViewModel
    {
      get { return ((IView)this).ViewModel as ISearchViewModel; }
    }

    #endregion

    #region Ctor

    /// <summary>
    /// The public constructor chains here, so the XAML is loaded and Loaded is hooked before the
    /// view model is stored.
    /// </summary>
    protected Search()
    {
      InitializeComponent();
      this.Loaded += new RoutedEventHandler(this.Search_Loaded);
    }

    public Search(ISearchViewModel viewModel)
      : this()
    {
      (this as IView).ViewModel = viewModel;
    }

    #endregion

    #region Event handlers

    private void Search_Loaded(object sender, RoutedEventArgs e)
    {
      // DataContext is set at Loaded, after the constructor has stored the view model.
      this.DataContext = ViewModel;
      // For /Search?q=rock, the search runs with "rock" as soon as the page loads.
      if (this.NavigationContext.QueryString.ContainsKey("q"))
      {
        object criteria = this.NavigationContext.QueryString["q"];
        if (criteria != null) ViewModel.PerformSearch(criteria.ToString());
      }
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
    }

    private void BtnSearch_Click(object sender, RoutedEventArgs e)
    {
      Logger.Info("UI - Performing a Search");
      ViewModel.PerformSearch(TxtSearch.Text);
    }

    private void ItemClick(object sender, MouseButtonEventArgs e)
    {
      // The clicked element's Tag must hold a boxed int album id; any other value makes this cast
      // throw.
      var id = (int)((FrameworkElement)sender).Tag;

      Logger.Info(String.Format("UI - Opening Album({0})", id));

      NavigateToAlbum(id);
    }

    private void NavigateToAlbum(int id)
    {
      Logger.Info(String.Format("UI - Navigating to Album({0})", id));

      // Builds a relative URI such as /Album/5, which the frame resolves through its content
      // loader.
      this.NavigationService.Navigate(new Uri(String.Format("/Album/{0}", id), UriKind.Relative));
    }

    private void BtnAddNewAlbum_Click(object sender, RoutedEventArgs e)
    {
      Logger.Info("UI - Creating a New Album");

      NavigateToAlbum(0);
    }

    #endregion

  }
}
