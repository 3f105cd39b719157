/*
 * Checks that a search fills SearchResults with the matching album titles and that a second
 * search, in different letter case, replaces the first results rather than adding to them.
 */
namespace MusicStore.Silverlight.Tests
{
    using System.Linq;

    using MusicStore.Silverlight.MusicStoreService;
    using MusicStore.Silverlight.Views;

    using Xunit;

    public class SearchTests : MusicStoreTestBase
    {
        [Fact]
        public void SearchListsTheMatchingAlbumsAndASecondSearchReplacesThem()
        {
            var viewModel = ServiceLocator.Resolve<ISearchView>("Search").ViewModel;

            Run(viewModel, () => viewModel.PerformSearch("ostinato"));
            Assert.Equal(new[] { "Counterpoint" }, viewModel.SearchResults.Cast<AlbumSummary>().Select(a => a.Title));

            // Upper-case "FERRY" is expected to find "Night Ferry", so the match must ignore case.
            Run(viewModel, () => viewModel.PerformSearch("FERRY"));
            Assert.Equal(new[] { "Night Ferry" }, viewModel.SearchResults.Cast<AlbumSummary>().Select(a => a.Title));
        }
    }
}
