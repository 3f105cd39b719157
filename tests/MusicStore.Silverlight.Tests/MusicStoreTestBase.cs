/*
 * Sets up what every test class shares: a single MusicStoreServer started for the whole "Music
 * store" collection, and, per test, a Windsor container registering the view models and test views
 * under the names the tests resolve. Run turns a view model's asynchronous call into a blocking
 * one by waiting for its IsBusy property to change back to false. RecordingAppender collects log
 * lines, and the two test views hold their view model behind IView and count the save and delete
 * callbacks.
 */
namespace MusicStore.Silverlight.Tests
{
    using System;
    using System.Collections.Generic;
    using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
    using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
    using System.Threading;

    using Castle.Core.Logging;
    using Castle.MicroKernel.Registration;
    using Castle.Windsor;

    using MusicStore.Server;
    using MusicStore.Silverlight.Helpers;
    using MusicStore.Silverlight.Infrastructure;
    using MusicStore.Silverlight.Logging;
    using MusicStore.Silverlight.ViewModels;
    using MusicStore.Silverlight.Views;

    using Xunit;

    /// <summary>
    /// The replacement service, started once for all tests.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private readonly MusicStoreServer server = new MusicStoreServer();

        public ServerFixture()
        {
            // Started in the constructor, so the server is up before the first test in the
            // collection runs; xUnit disposes the fixture after the last one.
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    /// <summary>
    /// The name must match the string in the Collection attribute below for the fixture to be
    /// shared.
    /// </summary>
    [CollectionDefinition("Music store")]
    public class MusicStoreCollection : ICollectionFixture<ServerFixture>
    {
    }

    /// <summary>
    /// Each test gets a container made as App.Bootstrap makes it, less what needs Silverlight.
    /// </summary>
    [Collection("Music store")]
    public abstract class MusicStoreTestBase
    {
        protected readonly RecordingAppender Appender = new RecordingAppender();
        protected readonly IServiceLocator ServiceLocator;

        /// <summary>
        /// A derived class can raise the log level and replace the recording appender, as
        /// LoggingTests does; with no appender, entries go to Appender.
        /// </summary>
        protected MusicStoreTestBase(LoggerLevel level = LoggerLevel.Debug, IAppender appender = null)
        {
            var container = new WindsorContainer();
            container.AddFacility(new ViewModelInitializationFacility());
            // The appender name in this config must match the name the appender is registered
            // under just below.
            container.AddFacility(new LoggingFacility(new LoggerConfig
            {
                Level = level,
                AppendersNames = new[] { "DefAppender" }
            }));
            // Views are registered by name, which is how Resolve with "Search" or "Album" finds
            // them; their view models are supplied as constructor arguments.
            container.Register(
                Component.For<IAppender>().Instance(appender ?? Appender).Named("DefAppender"),
                Component.For<ISearchViewModel>().ImplementedBy<SearchViewModel>(),
                Component.For<ISearchView>().ImplementedBy<TestSearchView>().Named("Search"),
                Component.For<IAlbumViewModel>().ImplementedBy<AlbumViewModel>(),
                Component.For<IAlbumView>().ImplementedBy<TestAlbumView>().Named("Album"));
            ServiceLocator = new CastleWindsorServiceLocator(container);
        }

        /// <summary>
        /// Starts the view model's call and waits until its IsBusy goes back to false.
        /// </summary>
        protected static void Run(IViewModel viewModel, Action call)
        {
            // Completions go to the thread pool, not to a test runner's context.
            SynchronizationContext.SetSynchronizationContext(null);
            var idle = new ManualResetEventSlim();
            // Only a change of IsBusy to false counts; a change to true when the call starts is
            // ignored.
            PropertyChangedEventHandler handler = (sender, e) =>
            {
                if (e.PropertyName == "IsBusy" && !viewModel.IsBusy)
                    idle.Set();
            };
            ((INotifyPropertyChanged)viewModel).PropertyChanged += handler;
            // The handler is attached before the call starts, so a completion that arrives very
            // quickly is not missed; the call must end by raising IsBusy as false or Run fails
            // after 20 seconds.
            try
            {
                call();
                Assert.True(idle.Wait(TimeSpan.FromSeconds(20)), "the call did not finish");
            }
            finally
            {
                ((INotifyPropertyChanged)viewModel).PropertyChanged -= handler;
            }
        }
    }

    public class RecordingAppender : IAppender
    {
        /// <summary>
        /// Locked when written because completion callbacks may log from thread pool threads.
        /// </summary>
        public readonly List<string> Entries = new List<string>();

        public void Log(LoggerLevel loggerLevel, string loggerName, string message, Exception exception)
        {
            // Logger name and exception are dropped; only level and message are kept.
            lock (Entries)
                Entries.Add(loggerLevel + " " + message);
        }
    }

    /// <summary>
    /// The view model is kept in the explicit IView property; the typed property casts it back and
    /// gives null if it is not an ISearchViewModel.
    /// </summary>
    public class TestSearchView : ISearchView
    {
        public TestSearchView(ISearchViewModel viewModel)
        {
            ((IView)this).ViewModel = viewModel;
        }

        IViewModel IView.ViewModel { get; set; }

        public ISearchViewModel ViewModel
        {
            get { return ((IView)this).ViewModel as ISearchViewModel; }
        }
    }

    public class TestAlbumView : IAlbumView
    {
        /// <summary>
        /// Counted each time the view model calls back AlbumSaved or AlbumDeleted, so tests can
        /// check that exactly one callback happened.
        /// </summary>
        public int Saved;
        public int Deleted;

        public TestAlbumView(IAlbumViewModel viewModel)
        {
            ((IView)this).ViewModel = viewModel;
        }

        IViewModel IView.ViewModel { get; set; }

        public IAlbumViewModel ViewModel
        {
            get { return ((IView)this).ViewModel as IAlbumViewModel; }
        }

        public void AlbumDeleted()
        {
            Deleted++;
        }

        public void AlbumSaved()
        {
            Saved++;
        }
    }
}
