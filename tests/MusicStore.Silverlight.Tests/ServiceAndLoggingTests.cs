/*
 * Three checks that go beyond the view models: service clients called directly and concurrently
 * for author and label suggestions, logging through the browser console appender at Info level
 * with standard output captured, and the container resolving named views wired to their view
 * models.
 */
namespace MusicStore.Silverlight.Tests
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Threading;

    using Castle.Core.Logging;

    using MusicStore.Silverlight.Helpers;
    using MusicStore.Silverlight.Logging;
    using MusicStore.Silverlight.MusicStoreService;
    using MusicStore.Silverlight.Views;

    using Xunit;

    public class SuggestionTests : MusicStoreTestBase
    {
        [Fact]
        public void AuthorAndLabelSuggestionsStartWithTheTypedText()
        {
            ObservableCollection<Author> authors = null;
            ObservableCollection<MusicStoreService.Label> labels = null;
            // One signal per completed call, so the wait ends only when both results are in.
            var done = new CountdownEvent(2);
            SynchronizationContext.SetSynchronizationContext(null);

            // Two separate clients, each with its own completion event, let both calls run at the
            // same time.
            var authorsClient = ServiceHelper.GetServiceClient();
            authorsClient.GetAuthorsFilterCompleted += (sender, e) => { authors = e.Result; done.Signal(); };
            authorsClient.GetAuthorsFilterAsync("ma");
            var labelsClient = ServiceHelper.GetServiceClient();
            labelsClient.GetLabelsFilterCompleted += (sender, e) => { labels = e.Result; done.Signal(); };
            labelsClient.GetLabelsFilterAsync("H");

            Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            Assert.Equal(new[] { "Mara Quill" }, authors.Select(a => a.Name));
            Assert.Equal(new[] { "Harbor Sound" }, labels.Select(l => l.Name));
        }
    }

    public class LoggingTests : MusicStoreTestBase
    {
        /// <summary>
        /// Info level with the console appender replaces the base class's Debug level and recording
        /// appender.
        /// </summary>
        public LoggingTests()
            : base(LoggerLevel.Info, new BrowserConsoleAppender())
        {
        }

        [Fact]
        public void EntriesAtOrAboveTheLevelReachTheBrowserConsoleSanitised()
        {
            var console = new StringWriter();
            var stdout = Console.Out;
            // Standard output is swapped for a StringWriter only while logging, and restored in
            // finally so later output is not lost.
            Console.SetOut(console);
            try
            {
                var logger = ServiceLocator.Resolve<ILogger>();
                // Below Info, so it must produce no output at all.
                logger.Debug("below the level");
                logger.Info("Say \"hello\"\r\nthen leave");
            }
            finally
            {
                Console.SetOut(stdout);
            }

            // The one expected line has double quotes turned into single quotes, the CR LF pair
            // into an escaped \n, and the "[Info] MusicStore: " prefix.
            Assert.Equal("console.log(\"[Info] MusicStore: Say 'hello'\\nthen leave\")" + Environment.NewLine, console.ToString());
        }
    }

    public class ContainerTests : MusicStoreTestBase
    {
        [Fact]
        public void TheLocatorResolvesViewsByNameWiredToTheirViewModels()
        {
            Assert.True(ServiceLocator.CanResolve("Album"));
            // An unregistered name must give false rather than throwing.
            Assert.False(ServiceLocator.CanResolve("Nowhere"));

            var view = ServiceLocator.Resolve<IAlbumView>("Album");
            // The view model must point back to the very view that holds it.
            Assert.Same(view, view.ViewModel.View);
            Assert.NotNull(((ViewModels.AlbumViewModel)view.ViewModel).Logger);
        }
    }
}
