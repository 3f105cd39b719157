/*
 * Hosts the navigation frame and its link bar. The constructor takes the frame's content loader
 * from the service locator. After each navigation, the link whose URI matches the new address is
 * highlighted. A failed navigation opens an error window instead of propagating.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using MusicStore.Silverlight;
using MusicStore.Silverlight.Infrastructure;
using MusicStore.Silverlight.Views;

namespace MusicStore.Silverlight
{
    public partial class MainPage : UserControl
    {
        private IServiceLocator _serviceLocator;

        public MainPage(IServiceLocator serviceLocator)
        {
            InitializeComponent();

            _serviceLocator = serviceLocator;

            // Setting the loader before any navigation makes the frame build its pages through the
            // locator's loader instead of the frame's default one.
            ContentFrame.ContentLoader = _serviceLocator.Resolve<INavigationContentLoader>();

            this.LayoutUpdated += new EventHandler(MainPage_LayoutUpdated);
        }

        private void MainPage_LayoutUpdated(object sender, EventArgs e)
        {
            // Removes itself on the first layout pass, so it runs once and does nothing else.
            this.LayoutUpdated -= new EventHandler(MainPage_LayoutUpdated);
        }

        private void ContentFrame_Navigated(object sender, NavigationEventArgs e)
        {
            foreach (UIElement child in LinksStackPanel.Children)
            {
                HyperlinkButton hb = child as HyperlinkButton;
                if (hb != null && hb.NavigateUri != null)
                {
                    // This is an exact string match, so a link to /Search stays inactive when the
                    // URI is /Search?q=rock.
                    if (hb.NavigateUri.ToString().Equals(e.Uri.ToString()))
                    {
                        VisualStateManager.GoToState(hb, "ActiveLink", true);
                    }
                    else
                    {
                        VisualStateManager.GoToState(hb, "InactiveLink", true);
                    }
                }
            }
        }

        private void ContentFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // Marking the failure handled stops the frame from raising it further, and the user
            // sees the page-not-found dialog instead.
            e.Handled = true;
            ChildWindow errorWin = new ErrorWindow(e.Uri);
            errorWin.Show();
        }

    }
}
