/*
 * Loads, edits and saves one album for an album view through the music store service. Each
 * operation sets IsBusy, creates a new service client, subscribes a completion handler and starts
 * the asynchronous call. The handlers clear IsBusy and log errors instead of throwing. Loading
 * fetches genres first and only then the album. A preview upload goes through FileUploader, after
 * which the album's preview URI is read back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using Castle.Core.Logging;
using Castle.MicroKernel;
using MusicStore.Silverlight.Helpers;
using MusicStore.Silverlight.Infrastructure;
using MusicStore.Silverlight.MusicStoreService;
using MusicStore.Silverlight.ViewModels;
using MusicStore.Silverlight.Views;

namespace MusicStore.Silverlight.ViewModels
{
public class AlbumViewModel : ViewModel, IAlbumViewModel
{
	#region Magic

	public ILogger Logger { get; set; }

	public IAlbumView View
	{
		// This is null when the attached view is not an IAlbumView.
		get { return ((IViewModel)this).View as IAlbumView; }
	}

  #endregion

	#region Fields

	private Album _album;
	private PagedCollectionView _tracks;
	private List<string> _genres;

  #endregion

  #region Properties
	
	public Album Album
	{
		get { return _album; }
    // Each assignment builds a new Tracks view over the album's tracks, sorted by Number
    // ascending, so tracks 3, 1, 2 show as 1, 2, 3. Assigning a null album throws here, because
    // its Tracks are read right away.
    set
    {
      InnerSet(ref _album, value, "Album");

      var col = new PagedCollectionView(_album.Tracks);
      col.SortDescriptions.Add(new SortDescription("Number", ListSortDirection.Ascending));

      InnerSet(ref _tracks, col, "Tracks");
    }
	}

  public PagedCollectionView Tracks
  {
    get { return _tracks; }
  }

  public List<string> Genres
	{
		get { return _genres; }
    set
    {
      InnerSet(ref _genres, value, "Genres"); 
    }
	}

  #endregion

  #region Ctor

  public AlbumViewModel()
		{
		}

	#endregion

  #region Page methods

  public void GetAlbum(int id)
  {
    IsBusy = true;
    
    // The album is requested only after genres arrive, so Genres is filled before Album is set.
    Init(() => InnerGetAlbum(id));
  }

  /// <summary>
  /// Runs the follow-up only when genres load. If they fail, IsBusy is cleared and the follow-up is
  /// skipped, so no album is fetched.
  /// </summary>
  private void Init(Action addictionaloperation)
  {
    Logger.Info("VM - Init Started");

    var serviceClient = ServiceHelper.GetServiceClient();
    serviceClient.GetGenresCompleted += (sender, e) =>
    {
      if (e.Error == null)
      {
        Genres = e.Result.Select(o => o.Name).ToList();

        Logger.Info("VM - Getting Genres Completed");

        addictionaloperation.Invoke();
      }
      else
      {
        IsBusy = false;
        Logger.Error("Error loading Genres", e.Error);
      }
    };

    Logger.Info("VM - Getting Genres");
    serviceClient.GetGenresAsync();
  }

  private void InnerGetAlbum(int id)
  {
    // An id of 0 means a new, empty album, and no service call is made.
    if (id == 0)
    {
      Logger.Info("VM - Creating New Album");
      Album = new Album();
      IsBusy = false;
    }
    else
    {
      var serviceClient = ServiceHelper.GetServiceClient();
      serviceClient.GetAlbumCompleted += (sender, e) =>
      {
        if (e.Error == null)
        {
          Album = e.Result;
          Logger.InfoFormat("VM - Getting Album({0}) completed", id);
        }
        else
        {
          Logger.ErrorFormat(e.Error, "Error loading Album({0})", id);
        }
        // Cleared on both paths. On error, Album keeps its previous value.
        IsBusy = false;
      };

      Logger.InfoFormat("VM - Getting Album({0})", id);
      serviceClient.GetAlbumAsync(id);
    }
  }

  public void DeleteAlbum()
  {
    IsBusy = true;

    // Captured now so the handler's log lines name the album that was asked for, even if Album
    // changes in the meantime.
    var id = Album.Id;

    var serviceClient = ServiceHelper.GetServiceClient();
    serviceClient.DeleteCompleted += (sender, e) =>
    {
      if (e.Error == null)
      {
        View.AlbumDeleted();
        Logger.InfoFormat("VM - Album({0}) Deleted", id);
      }
      else
      {
        Logger.ErrorFormat(e.Error, "Error Deleting Album({0})", id);
      }
      IsBusy = false;
    };
    
    Logger.InfoFormat("VM - Deleting Album({0})", id);
    serviceClient.DeleteAsync(id);
  }

  public void SaveAlbum()
  {
    IsBusy = true;
    
    var serviceClient = ServiceHelper.GetServiceClient();
    serviceClient.SaveCompleted += (sender, e) =>
      {
        if (e.Error == null)
        {
          // The returned id is written back, so an album first saved with Id 0 gets its stored id
          // and later saves or uploads use that id.
          Album.Id = e.Result;
          View.AlbumSaved();
          Logger.Info("VM - Album Saved");
        }
        else Logger.Error("Error Saving Album", e.Error);

        IsBusy = false;
      };
      
    Logger.Info("VM - Saving Album");
    serviceClient.SaveAsync(Album);
  }

  public void AddTrack(int number, string title, string duration)
  {
    Logger.Info("VM - Adding Track");
    // Changes only the album's local collection; the change reaches the service only through
    // SaveAlbum.
    Album.Tracks.Add(new Track { Duration = duration, Number = number, Title = title });
  }

  public void RemoveTrack(Track track)
  {
    Logger.InfoFormat("VM - Removing Track({0})", track.Number);
    Album.Tracks.Remove(track);
  }

  public void UploadPreviewFile(System.IO.Stream filestream)
  {
    IsBusy = true;

    Logger.Info("VM - Uploading Preview");

    // The preview URI is fetched once the upload has ended, failed or not. If that fetch fails,
    // Image keeps its old value.
    FileUploader.UploadFile(Album.Id, filestream, () =>
    {
      var serviceClient = ServiceHelper.GetServiceClient();
      serviceClient.GetAlbumPreviewUriCompleted += (sender, e) =>
      {
        if (e.Error == null) Album.Image = e.Result;
        IsBusy = false;
      };
      Logger.Info("VM - Retrieving Preview");
      serviceClient.GetAlbumPreviewUriAsync(Album.Id);
    });
  }

  #endregion
}
}
