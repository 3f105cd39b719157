/*
 * Album view contract that gives a typed view model plus delete and save notifications.
 */
using MusicStore.Silverlight.Infrastructure;
using MusicStore.Silverlight.ViewModels;

namespace MusicStore.Silverlight.Views
{
  public interface IAlbumView : IView
  {
    IAlbumViewModel ViewModel { get; }

    void AlbumDeleted();

    void AlbumSaved();
  }
}
