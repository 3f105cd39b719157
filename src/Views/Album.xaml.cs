/*
 * Silverlight page for editing an album, built by the container around an IAlbumViewModel that
 * becomes its DataContext once the page loads. On load it reads the album id from the query
 * string, asks the view model to fetch that album, and connects the author and label autocomplete
 * boxes to remote filter calls. Button handlers check input on the page before handing saves,
 * deletes, track changes and preview uploads to the view model, while AlbumSaved and AlbumDeleted
 * are the public callbacks for finished operations. Leaving the page goes back in history when
 * possible, otherwise to /Home.
 */
namespace MusicStore.Silverlight.Views
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Navigation;

    using MusicStore.Silverlight.Helpers;
    using MusicStore.Silverlight.Infrastructure;
    using MusicStore.Silverlight.MusicStoreService;
    using MusicStore.Silverlight.ViewModels;
    

    public partial class Album : Page, IAlbumView
    {
        /// <summary>
        /// Explicit implementation that stores the model as an IViewModel; the initialization
        /// facility reads it through IView to set the model's View.
        /// </summary>
        IViewModel IView.ViewModel { get; set; }

        public IAlbumViewModel ViewModel
        {
            // The as-cast yields null if the stored model is not an IAlbumViewModel, and the later
            // calls through ViewModel would then throw.
            get { return ((IView)this).ViewModel as IAlbumViewModel; }
        }

        /// <summary>
        /// Protected, so the container builds the page through the public constructor that takes
        /// the view model.
        /// </summary>
        protected Album()
        {
            this.InitializeComponent();

            this.Loaded += this.Album_Loaded;
        }

        /// <summary>
        /// A public settable property, which Windsor can fill by property injection; every handler
        /// logs through it without a null check, so it must be set before Loaded fires.
        /// </summary>
        public Castle.Core.Logging.ILogger Logger { get; set; }

        public Album(IAlbumViewModel viewModel)
            : this()
        {
            ((IView)this).ViewModel = viewModel;
        }

        private void Album_Loaded(object sender, RoutedEventArgs e)
        {
            this.Logger.Info("UI - Initializng Album page");

            // The XAML bindings start reading from the view model only from this point.
            this.DataContext = ViewModel;

            this.TextAuthor.Populating += this.TextAuthor_Populating;
            this.TextLabel.Populating += this.TextLabel_Populating;
            
            // albumId stays 0 when there is no "id" parameter or it is null. A non-numeric id
            // makes Convert.ToInt32 throw.
            int albumId = 0;
            // For example, a query string of "?id=12" gives albumId 12, and a page opened with no
            // id asks the view model for album 0.
            if (this.NavigationContext.QueryString.ContainsKey("id"))
            {
                var id = this.NavigationContext.QueryString["id"];
                if (id != null)
                {
                    albumId = Convert.ToInt32(id);
                }
            }

            this.Logger.Info(string.Format("UI - Retrieving Album({0}) information", albumId));

            ViewModel.GetAlbum(albumId);
        }

        /// <summary>
        /// Case-insensitive substring match: an empty prefix accepts every item, while an item that
        /// is not a string or is empty is always rejected; prefix "bea" matches "The Beatles".
        /// </summary>
        private bool Filter(string prefix, object item)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                return true;
            }

            string s = item as string;
            
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }

            return s.ToLower().Contains(prefix.ToLower());
        }

        /// <summary>
        /// Cancelling tells the box to wait for items instead of populating itself. The remote list
        /// is fetched asynchronously for the text at call time, and PopulateComplete signals that
        /// ItemsSource is ready, or that the call failed. A new proxy is created on every populate.
        /// </summary>
        private static void TextLabel_Populating(object sender, PopulatingEventArgs e)
        {
            var autoComplete = (AutoCompleteBox)sender;
            e.Cancel = true;

            MusicStoreServiceClient proxy = ServiceHelper.GetServiceClient();
            proxy.GetLabelsFilterCompleted += (s2, e2) =>
                                                  {
                                                      if (e2.Error == null)
                                                      {
                                                          var result = e2.Result;
                                                          var list =
                                                              result.Select(o => o.Name).ToList();
                                                          autoComplete.ItemsSource = list;
                                                      }

                                                      autoComplete.PopulateComplete();
                                                  };
            proxy.GetLabelsFilterAsync(autoComplete.Text);
        }

        /// <summary>
        /// Same flow as the label handler but against the authors filter; on error the box keeps
        /// its previous ItemsSource, and PopulateComplete still runs so it stops waiting.
        /// </summary>
        private static void TextAuthor_Populating(object sender, PopulatingEventArgs e)
        {
            var autoComplete = (AutoCompleteBox)sender;
            e.Cancel = true;

            MusicStoreServiceClient proxy = ServiceHelper.GetServiceClient();
            proxy.GetAuthorsFilterCompleted += (s2, e2) =>
                                                   {
                                                       if (e2.Error == null)
                                                       {
                                                           var result = e2.Result;
                                                           var list =
                                                               result.Select(o => o.Name).ToList();
                                                           autoComplete.ItemsSource = list;
                                                       }

                                                       autoComplete.PopulateComplete();
                                                   };
            proxy.GetAuthorsFilterAsync(autoComplete.Text);
        }
            
        /// <summary>
        /// Left empty; all per-visit setup happens in Album_Loaded.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        #region Buttons Event Handlers

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Logger.Info("UI - Cancel Pressed");
            this.NavigateAway();
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            this.Logger.Info("UI - Delete Pressed");
            ViewModel.DeleteAlbum();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            this.Logger.Info("UI - Save Pressed");

            // The view model is asked to save only when the page-side validation finds no errors.
            if (IsAlbumInputValid())
                ViewModel.SaveAlbum();
        }

        #endregion

        private void NavigateAway()
        {
            this.Logger.Info("UI - Navigating away from the Album Page");

            // Going back returns to the page that opened the editor; /Home is used when there is
            // no history entry, such as on a direct link.
            if (this.NavigationService.CanGoBack)
                this.NavigationService.GoBack();
            else
            {
                this.NavigationService.Navigate(new Uri("/Home", UriKind.Relative));
            }
        }

        public void AlbumDeleted()
        {
            this.Logger.Info("UI - Album Deleted");

            // Leave Page
            this.NavigateAway();
        }

        public void AlbumSaved()
        {
            this.Logger.Info("UI - Album Saved");

            // Unlike AlbumDeleted, a save keeps the user on the page.
            MessageBox.Show("Album Saved");
        }

        private void BtnAddTrack_Click(object sender, RoutedEventArgs e)
        {
            this.Logger.Info("UI - Adding a Track");

            // IsAlbumTrackValid has already checked that TextNumber parses as an Int32, so the
            // conversion cannot throw; the duration is passed on as raw text.
            if (IsAlbumTrackValid())
                ViewModel.AddTrack(Convert.ToInt32(this.TextNumber.Text), this.TextTitle.Text, this.TextDuration.Text);
        }

        private void DeleteTrack_Click(object sender, RoutedEventArgs e)
        {
            this.Logger.Info("UI - Deleting a Track");

            // The button's Tag must hold the Track of the row it sits in; any other Tag makes the
            // cast throw InvalidCastException.
            ViewModel.RemoveTrack((Track)((Button)sender).Tag);
        }
        
        private void BtnUploadPreview_Click(object sender, RoutedEventArgs e)
        {
            var ofdlg = new OpenFileDialog();
            ofdlg.Multiselect = false;
            // The filter string has the form "description|pattern", so only .jpg files are
            // offered.
            ofdlg.Filter = "JPG Images (*.jpg)|*.jpg";

            if (ofdlg.ShowDialog() == true)
            {
                this.Logger.Info("UI - Uploading a preview file");
                // The stream opened here is handed to the view model, and the page never closes it
                // itself.
                ViewModel.UploadPreviewFile(ofdlg.File.OpenRead());
            }
        }

        private bool IsAlbumInputValid()
        {
            // Try to Update bind Source
            var exp = this.TextAlbumTitle.GetBindingExpression(TextBox.TextProperty);
            // UpdateSource pushes the current text into the bound property now, so its validation
            // errors reach the summary before the count below is read.
            exp.UpdateSource();

            exp = this.DpPubblicationDate.GetBindingExpression(DatePicker.SelectedDateProperty);
            exp.UpdateSource();

            // Zero errors in the summary after both pushes is the only case that allows a save.
            return this.AlbumValidationSummary.Errors.Count == 0;
        }

        private bool IsAlbumTrackValid()
        {
            var number = 0;
            // "7" passes, while an empty box or text such as "7a" fails TryParse and stops the
            // add; the title is then only checked for being non-empty.
            if (string.IsNullOrEmpty(this.TextNumber.Text) || !Int32.TryParse(this.TextNumber.Text, out number))
            {
                MessageBox.Show("A Number is Required!", "Number Validation", MessageBoxButton.OK);
                return false;
            }

            if (string.IsNullOrEmpty(this.TextTitle.Text))
            {
                MessageBox.Show("A Title is Required!", "Title Validation", MessageBoxButton.OK);
                return false;
            }

            return true;
        }
    }
}
