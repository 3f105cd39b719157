// Stand-in for the Music Store web site: its WCF service over an in-memory catalogue, seeded here
// with invented genres, authors, labels and albums.
namespace MusicStore.Server
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using MusicStore.Entities;

    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface IMusicStoreService
    {
        [OperationContract] List<Genre> GetGenres();
        [OperationContract] List<Author> GetAuthorsFilter(string startWidth);
        [OperationContract] List<Label> GetLabelsFilter(string startWidth);
        [OperationContract] List<AlbumSummary> SearchAlbums(string text);
        [OperationContract] Album GetAlbum(int id);
        [OperationContract] string GetAlbumPreviewUri(int id);
        [OperationContract] int Save(Album album);
        [OperationContract] void Delete(int id);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class MusicStoreService : IMusicStoreService
    {
        private readonly string[] genres = { "Rock", "Jazz", "Blues", "Electronic" };
        private readonly string[] authors = { "The Paper Lanterns", "Mara Quill", "Ostinato Quartet", "Juniper Static" };
        private readonly string[] labels = { "Harbor Sound", "Lantern Records", "Quiet Room" };
        private readonly Dictionary<int, Album> albums = new Dictionary<int, Album>();
        private readonly Dictionary<int, byte[]> previews = new Dictionary<int, byte[]>();
        private readonly string previewsAddress;

        public MusicStoreService(string previewsAddress)
        {
            this.previewsAddress = previewsAddress;
            Add(1, "Night Ferry", "The Paper Lanterns", "Harbor Sound", "Rock", new DateTime(2004, 5, 10),
                new Track { Number = 3, Title = "Crossing", Duration = "5:12" },
                new Track { Number = 1, Title = "Departure", Duration = "3:41" },
                new Track { Number = 2, Title = "Foghorn", Duration = "4:05" });
            Add(2, "Blue Hours", "Mara Quill", "Lantern Records", "Jazz", new DateTime(2011, 9, 2),
                new Track { Number = 1, Title = "Half Past Four", Duration = "6:20" },
                new Track { Number = 2, Title = "Window Seat", Duration = "4:48" });
            Add(3, "Counterpoint", "Ostinato Quartet", "Quiet Room", "Jazz", new DateTime(1998, 2, 14),
                new Track { Number = 1, Title = "Subject", Duration = "7:02" },
                new Track { Number = 2, Title = "Answer", Duration = "6:35" });
            Add(4, "Static Bloom", "Juniper Static", "Harbor Sound", "Electronic", new DateTime(2019, 11, 30),
                new Track { Number = 1, Title = "Petal Noise", Duration = "3:58" });
        }

        private void Add(int id, string title, string author, string label, string genre, DateTime published, params Track[] tracks)
        {
            albums[id] = new Album { Id = id, Title = title, Author = author, Label = label, Genre = genre, PublicationDate = published, Tracks = tracks.ToList() };
        }

        public List<Genre> GetGenres()
        {
            return genres.Select(name => new Genre { Name = name }).ToList();
        }

        public List<Author> GetAuthorsFilter(string startWidth)
        {
            return StartingWith(authors, startWidth).Select(name => new Author { Name = name }).ToList();
        }

        public List<Label> GetLabelsFilter(string startWidth)
        {
            return StartingWith(labels, startWidth).Select(name => new Label { Name = name }).ToList();
        }

        private static IEnumerable<string> StartingWith(IEnumerable<string> names, string text)
        {
            return names.Where(name => name.StartsWith(text ?? "", StringComparison.OrdinalIgnoreCase));
        }

        public List<AlbumSummary> SearchAlbums(string text)
        {
            lock (albums)
            {
                return albums.Values
                    .Where(album => Contains(album.Title, text) || Contains(album.Author, text))
                    .OrderBy(album => album.Id)
                    .Select(album => new AlbumSummary { Id = album.Id, Title = album.Title })
                    .ToList();
            }
        }

        private static bool Contains(string value, string text)
        {
            return (value ?? "").IndexOf(text ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public Album GetAlbum(int id)
        {
            lock (albums)
            {
                return Find(id);
            }
        }

        public string GetAlbumPreviewUri(int id)
        {
            lock (albums)
            {
                return Find(id).Image;
            }
        }

        public int Save(Album album)
        {
            lock (albums)
            {
                if (album.Id == 0)
                    album.Id = albums.Keys.DefaultIfEmpty().Max() + 1;
                else
                    Find(album.Id);

                albums[album.Id] = album;
                return album.Id;
            }
        }

        public void Delete(int id)
        {
            lock (albums)
            {
                Find(id);
                albums.Remove(id);
                previews.Remove(id);
            }
        }

        /// <summary>
        /// Keeps the bytes as the album's preview and points its Image at them; false for an
        /// unknown album.
        /// </summary>
        public bool SetPreview(int id, byte[] jpeg)
        {
            lock (albums)
            {
                Album album;
                if (!albums.TryGetValue(id, out album))
                    return false;

                previews[id] = jpeg;
                album.Image = previewsAddress + id + ".jpg";
                return true;
            }
        }

        public byte[] GetPreview(int id)
        {
            lock (albums)
            {
                byte[] jpeg;
                return previews.TryGetValue(id, out jpeg) ? jpeg : null;
            }
        }

        private Album Find(int id)
        {
            Album album;
            if (!albums.TryGetValue(id, out album))
                throw new FaultException(string.Format("Album {0} does not exist", id));
            return album;
        }
    }
}
