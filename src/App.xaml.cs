/*
 * Builds a Windsor container at startup, registers logging, the page provider, the navigation
 * content loader and the search and album views with their view models, then wraps the container
 * in a service locator kept in a field. Startup runs that bootstrap first, creates the main page
 * with the locator, publishes the page's dispatcher through UiThread, sets the page as root visual
 * and logs the start. The unhandled-exception handler logs through the same locator and, when no
 * debugger is attached, marks the exception handled and shows an error window.
 */
namespace MusicStore.Silverlight
{
    using System.Windows;
    using System.Windows.Controls;

    using MusicStore.Silverlight.Helpers;
    using MusicStore.Silverlight.Helpers.Navigation;
    using MusicStore.Silverlight.Infrastructure;
    using MusicStore.Silverlight.Logging;
    using MusicStore.Silverlight.ViewModels;
    using MusicStore.Silverlight.Views;

    using Castle.Core.Logging;
    using Castle.MicroKernel.Registration;
    using Castle.Windsor;

    public partial class App : Application
    {
        /// <summary>
        /// Assigned only in Bootstrap, so every Resolve through it, including the one in the
        /// exception handler, relies on Application_Startup having already run.
        /// </summary>
        IServiceLocator ServiceLocator;

        private void Bootstrap()
        {
            var container = new WindsorContainer();

            // The facility hooks ComponentCreated, so each IView the container builds gets its
            // view model's View pointed back at it.
            container.Kernel.AddFacility(
                "ViewModelInitialization", 
                new ViewModelInitializationFacility());

            // The appender name listed here is the same name given to the BrowserConsoleAppender
            // registration below.
            container.Kernel.AddFacility(
                "LoggingFacility",
                new LoggingFacility(new LoggerConfig()
                {
                    Level = LoggerLevel.Debug,
                    AppendersNames = new string[] { "DefAppender" }
                }));

            // Register Appender classes
            container
                .Register(
                    Component
                       .For<IAppender>()
                       .ImplementedBy<BrowserConsoleAppender>()
                       .Named("DefAppender")
                );

            // Register View Models
            container
                .Register(
                    Component
                        .For<IPageProvider>()
                        .ImplementedBy<PageProvider>()
                    , Component
                        .For<INavigationContentLoader>()
                        .ImplementedBy<IocNavigationContentLoader>()
                    , Component
                        .For<ISearchViewModel>()
                        .ImplementedBy<SearchViewModel>()
                    , Component
                        .For<ISearchView>()
                        .ImplementedBy<Search>()
                        .Named("Search")
                    , Component
                        .For<IAlbumViewModel>()
                        .ImplementedBy<AlbumViewModel>()
                    , Component
                        .For<IAlbumView>()
                        .ImplementedBy<Album>()
                        .Named("Album")
                );

            // From here on, components such as the logger are resolved through this wrapper rather
            // than through the container directly.
            this.ServiceLocator = new CastleWindsorServiceLocator(container);
        }

        public App()
        {
            this.Startup += this.Application_Startup;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Must come first: MainPage is handed the locator, and the logger resolve at the end
            // of this method reads it.
            this.Bootstrap();

            // Populate Ui Thread Dispacher so that other classes can use it to 
            // safely dispatch functions to the thread that created the UI control
            var mainPage = new MainPage(this.ServiceLocator);
            // Any UiThread.Run before this line throws; afterwards it queues work onto the
            // dispatcher of the thread that created the main page.
            UiThread.SetDispatcher(new UiDispatcher(mainPage.Dispatcher));
            this.RootVisual = mainPage;

            // Log Application is Started
            var logger = ServiceLocator.Resolve<ILogger>();
            logger.Info("Application Started");
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            ServiceLocator.Resolve<ILogger>().Error("Unhandled Error in Silverlight Application", e.ExceptionObject);

            // With a debugger attached the exception is left unhandled so that it reaches the
            // debugger instead of the error window.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // The window receives the raw exception object for display.
                ChildWindow errorWin = new ErrorWindow(e.ExceptionObject);
                errorWin.Show();
            }
        }
    }
}
