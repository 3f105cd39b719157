/*
 * Exercises the album view model against the running music store service, one fresh container per
 * test. Each test resolves the album view by name, drives its view model through Run, which
 * returns only once the asynchronous call has set IsBusy back to false, and then checks the view
 * model's data, the view's save and delete counters or the recorded log entries. SaveNewAlbum is
 * the shared setup: it creates an album through the view model and returns the id the service gave
 * it.
 */
namespace MusicStore.Silverlight.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;

    using MusicStore.Silverlight.MusicStoreService;
    using MusicStore.Silverlight.ViewModels;
    using MusicStore.Silverlight.Views;

    using Xunit;

    public class AlbumTests : MusicStoreTestBase
    {
        private readonly TestAlbumView view;
        private readonly IAlbumViewModel viewModel;

        public AlbumTests()
        {
            // The cast to TestAlbumView is what lets the tests read its Saved and Deleted
            // counters; the view model is taken from the view so both are the pair the container
            // wired together.
            view = (TestAlbumView)ServiceLocator.Resolve<IAlbumView>("Album");
            viewModel = view.ViewModel;
        }

        /// <summary>
        /// Loads album 0, the new empty album, sets only its title and saves it, so later steps act
        /// on a stored album whose id is known.
        /// </summary>
        private int SaveNewAlbum(string title)
        {
            Run(viewModel, () => viewModel.GetAlbum(0));
            viewModel.Album.Title = title;
            Run(viewModel, viewModel.SaveAlbum);
            // Read only after Run has waited for the save to finish, so the id is the one the save
            // produced, not the 0 of the new album.
            return viewModel.Album.Id;
        }

        [Fact]
        public void GetAlbumLoadsTheGenresThenTheAlbumWithItsTracksByNumber()
        {
            Run(viewModel, () => viewModel.GetAlbum(1));

            Assert.Equal(new[] { "Rock", "Jazz", "Blues", "Electronic" }, viewModel.Genres);
            Assert.Equal("Night Ferry", viewModel.Album.Title);
            // Tracks is enumerated untyped, hence the Cast; the expected titles are in the order
            // the test name asks for, by track number.
            Assert.Equal(new[] { "Departure", "Foghorn", "Crossing" }, viewModel.Tracks.Cast<Track>().Select(t => t.Title));
        }

        [Fact]
        public void SavingANewAlbumGivesItTheServiceIdAndASavedChangeIsThereWhenLoadedAgain()
        {
            var id = SaveNewAlbum("Tide Tables");
            Assert.NotEqual(0, id);
            Assert.Equal(1, view.Saved);

            // Saving again keeps the same id, and loading that id back from the service shows that
            // both the first save and this change were stored, not just held in memory.
            viewModel.Album.Label = "Quiet Room";
            Run(viewModel, viewModel.SaveAlbum);
            Run(viewModel, () => viewModel.GetAlbum(id));

            Assert.Equal(id, viewModel.Album.Id);
            Assert.Equal("Tide Tables", viewModel.Album.Title);
            Assert.Equal("Quiet Room", viewModel.Album.Label);
        }

        [Fact]
        public void DeletingTellsTheViewAndLoadingTheDeletedAlbumLogsAnError()
        {
            var id = SaveNewAlbum("Short Lived");

            // DeleteAlbum acts on the album currently loaded, which is the one just saved.
            Run(viewModel, viewModel.DeleteAlbum);
            Assert.Equal(1, view.Deleted);

            Run(viewModel, () => viewModel.GetAlbum(id));
            // A failed load must still bring IsBusy back to false, or Run would already have timed
            // out.
            Assert.False(viewModel.IsBusy);
            // RecordingAppender writes level, a space, then the message, so for id 7 the entry is
            // "Error Error loading Album(7)".
            Assert.Contains(string.Format("Error Error loading Album({0})", id), Appender.Entries);
        }

        [Fact]
        public void AlbumZeroIsANewEmptyAlbumWhoseTracksAreAddedAndRemoved()
        {
            Run(viewModel, () => viewModel.GetAlbum(0));
            Assert.Equal(0, viewModel.Album.Id);
            Assert.Null(viewModel.Album.Title);
            Assert.Empty(viewModel.Tracks);

            // Added out of order on purpose: Tracks must still list number 1 before number 2,
            // while the removal below works on Album.Tracks itself.
            viewModel.AddTrack(2, "Second", "3:00");
            viewModel.AddTrack(1, "First", "4:00");
            Assert.Equal(new[] { 1, 2 }, viewModel.Tracks.Cast<Track>().Select(t => t.Number));

            viewModel.RemoveTrack(viewModel.Album.Tracks.Single(t => t.Number == 2));
            Assert.Equal(new[] { "First" }, viewModel.Album.Tracks.Select(t => t.Title));
        }

        [Fact]
        public void AnUploadedPreviewIsServedAtTheAlbumsImageAddress()
        {
            var jpeg = new byte[10000];
            // A fixed seed gives the same 10000 bytes on every run.
            new Random(1).NextBytes(jpeg);
            SaveNewAlbum("Photo Finish");

            Run(viewModel, () => viewModel.UploadPreviewFile(new MemoryStream(jpeg)));

            Assert.NotNull(viewModel.Album.Image);
            // The image address is fetched over HTTP from the running server and must return
            // exactly the uploaded bytes.
            Assert.Equal(jpeg, new WebClient().DownloadData(viewModel.Album.Image));
        }
    }
}
