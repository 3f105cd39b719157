/*
 * Album editing view model contract. It loads an album by id, exposes the tracks as a paged view
 * and a list of genre strings, and edits the tracks. It also saves or deletes the album and
 * accepts a preview file stream. View narrows the base view to IAlbumView.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Castle.Core.Logging;
using MusicStore.Silverlight.Infrastructure;
using MusicStore.Silverlight.MusicStoreService;
using MusicStore.Silverlight.Views;
using System.Windows.Data;
using MusicStore.Silverlight.Helpers;
using MusicStore.Silverlight.Helpers.Navigation;
using System.IO;
using System.Windows;
using System.Windows.Browser;

namespace MusicStore.Silverlight.ViewModels
{
  public interface IAlbumViewModel : IViewModel
  {
    IAlbumView View { get; }

    Album Album { get; }

    PagedCollectionView Tracks { get; }

    List<string> Genres { get; }

    void GetAlbum(int id);
    void DeleteAlbum();

    void SaveAlbum();

    void AddTrack(int number, string title, string duration);

    void RemoveTrack(Track track);

    void UploadPreviewFile(Stream filestream);
  }
}
