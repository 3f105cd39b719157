/*
 * Turns the channel's Begin/End operation pairs into event-based calls. Each XxxAsync builds three
 * lambdas: one that starts the operation with arguments captured in the closure, one that packs
 * the End result into a one-element object array, and one that wraps that array with any error or
 * cancellation in the matching CompletedEventArgs and raises XxxCompleted through OnCompleted. The
 * private InvokeAsync adapts these lambdas to the base class overload. Handlers read
 * MusicStoreServiceCompletedEventArgs<T>.Result, which rethrows the call's failure instead of
 * returning a value. Delete returns nothing, so it raises plain AsyncCompletedEventArgs.
 */
namespace MusicStore.Silverlight.MusicStoreService
{
    using System.ServiceModel;
    
    
    /// <summary>
    /// Client of the music store service. Each XxxAsync call starts the operation through
    /// ClientBase.InvokeAsync, and XxxCompleted is raised on the caller's synchronisation context.
    /// </summary>
    public partial class MusicStoreServiceClient : System.ServiceModel.ClientBase<IMusicStoreService>
    {
        
        /// <summary>
        /// Address and binding are read from the client configuration entry with this name.
        /// </summary>
        public MusicStoreServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        /// <summary>
        /// Raised once per GetGenresAsync call. A handler subscribed after the call completes
        /// misses it, and with no subscribers the result is dropped.
        /// </summary>
        public event System.EventHandler<GetGenresCompletedEventArgs> GetGenresCompleted;
        
        public void GetGenresAsync()
        {
            this.InvokeAsync(
                (inValues, callback, asyncState) => this.Channel.BeginGetGenres(callback, asyncState),
                result => new object[] { this.Channel.EndGetGenres(result) },
                e => this.OnCompleted(this.GetGenresCompleted, new GetGenresCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)));
        }
        
        public event System.EventHandler<GetAuthorsFilterCompletedEventArgs> GetAuthorsFilterCompleted;
        
        /// <summary>
        /// startWidth goes to the service exactly as given. This client does no trimming or
        /// filtering of its own.
        /// </summary>
        public void GetAuthorsFilterAsync(string startWidth)
        {
            // The lambda captures startWidth at call time. If two calls overlap, each raises
            // GetAuthorsFilterCompleted, and because UserState is null the events carry no sign of
            // which text they answer.
            this.InvokeAsync(
                (inValues, callback, asyncState) => this.Channel.BeginGetAuthorsFilter(startWidth, callback, asyncState),
                result => new object[] { this.Channel.EndGetAuthorsFilter(result) },
                e => this.OnCompleted(this.GetAuthorsFilterCompleted, new GetAuthorsFilterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)));
        }
        
        public event System.EventHandler<GetLabelsFilterCompletedEventArgs> GetLabelsFilterCompleted;
        
        public void GetLabelsFilterAsync(string startWidth)
        {
            this.InvokeAsync(
                (inValues, callback, asyncState) => this.Channel.BeginGetLabelsFilter(startWidth, callback, asyncState),
                result => new object[] { this.Channel.EndGetLabelsFilter(result) },
                e => this.OnCompleted(this.GetLabelsFilterCompleted, new GetLabelsFilterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)));
        }
        
        public event System.EventHandler<SearchAlbumsCompletedEventArgs> SearchAlbumsCompleted;
        
        /// <summary>
        /// text is sent as is. The result is a list of summaries with only Id and Title, so a full
        /// album needs a further GetAlbumAsync call with one of those ids.
        /// </summary>
        public void SearchAlbumsAsync(string text)
        {
            this.InvokeAsync(
                (inValues, callback, asyncState) => this.Channel.BeginSearchAlbums(text, callback, asyncState),
                result => new object[] { this.Channel.EndSearchAlbums(result) },
                e => this.OnCompleted(this.SearchAlbumsCompleted, new SearchAlbumsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)));
        }
        
        public event System.EventHandler<GetAlbumCompletedEventArgs> GetAlbumCompleted;
        
        /// <summary>
        /// On success, Result is the Album the service returned. A failure surfaces only when
        /// Result is read, or through Error.
        /// </summary>
        public void GetAlbumAsync(int id)
        {
            this.InvokeAsync(
                (inValues, callback, asyncState) => this.Channel.BeginGetAlbum(id, callback, asyncState),
                result => new object[] { this.Channel.EndGetAlbum(result) },
                e => this.OnCompleted(this.GetAlbumCompleted, new GetAlbumCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)));
        }
        
        public event System.EventHandler<GetAlbumPreviewUriCompletedEventArgs> GetAlbumPreviewUriCompleted;
        
        /// <summary>
        /// Result carries the preview address as a string. This client does not check or convert it
        /// to a Uri.
        /// </summary>
        public void GetAlbumPreviewUriAsync(int id)
        {
            this.InvokeAsync(
                (inValues, callback, asyncState) => this.Channel.BeginGetAlbumPreviewUri(id, callback, asyncState),
                result => new object[] { this.Channel.EndGetAlbumPreviewUri(result) },
                e => this.OnCompleted(this.GetAlbumPreviewUriCompleted, new GetAlbumPreviewUriCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)));
        }
        
        public event System.EventHandler<SaveCompletedEventArgs> SaveCompleted;
        
        /// <summary>
        /// The album is serialised when the request is sent. The int in
        /// SaveCompletedEventArgs.Result is what the service returns, and nothing here copies it
        /// into album.Id.
        /// </summary>
        public void SaveAsync(Album album)
        {
            this.InvokeAsync(
                (inValues, callback, asyncState) => this.Channel.BeginSave(album, callback, asyncState),
                result => new object[] { this.Channel.EndSave(result) },
                e => this.OnCompleted(this.SaveCompleted, new SaveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)));
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteCompleted;
        
        public void DeleteAsync(int id)
        {
            // The End lambda returns null because the operation has no result.
            // AsyncCompletedEventArgs has no Result property, so Error is the only way a
            // DeleteCompleted handler learns that the call failed.
            this.InvokeAsync(
                (inValues, callback, asyncState) => this.Channel.BeginDelete(id, callback, asyncState),
                result => { this.Channel.EndDelete(result); return null; },
                e => this.OnCompleted(this.DeleteCompleted, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState)));
        }
        
        /// <summary>
        /// Adapts ClientBase.InvokeAsync, whose completion callback takes an object, to a typed
        /// Action. The state handed to that callback is the InvokeAsyncCompletedEventArgs holding
        /// Results, Error, Cancelled and UserState, so the cast holds. Both inValues and userState
        /// are passed as null, since every begin lambda reads its arguments from its closure.
        /// </summary>
        private void InvokeAsync(BeginOperationDelegate beginOperation, EndOperationDelegate endOperation, System.Action<InvokeAsyncCompletedEventArgs> operationCompleted)
        {
            base.InvokeAsync(beginOperation, null, endOperation, state => operationCompleted((InvokeAsyncCompletedEventArgs)state), null);
        }
        
        /// <summary>
        /// Invokes only the handlers subscribed at this moment. With none, the result and any Error
        /// are discarded without notice.
        /// </summary>
        private void OnCompleted<T>(System.EventHandler<T> handler, T e) where T : System.EventArgs
        {
            if ((handler != null))
            {
                handler(this, e);
            }
        }
    }
    
    /// <summary>
    /// Completion of an operation that returns a value; Result throws when the call failed.
    /// </summary>
    public partial class MusicStoreServiceCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        /// <summary>
        /// Element 0 holds the operation's return value, as packed by the client's End lambdas.
        /// </summary>
        private object[] results;
        
        public MusicStoreServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public T Result
        {
            get
            {
                // Throws TargetInvocationException wrapping Error when the call failed, or
                // InvalidOperationException when it was cancelled, so the cast below runs only
                // after success.
                base.RaiseExceptionIfNecessary();
                // Each read repeats the check and the cast, since nothing is cached. For Save's
                // int this unboxes the value.
                return ((T)(this.results[0]));
            }
        }
    }
    
    public partial class GetGenresCompletedEventArgs : MusicStoreServiceCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<Genre>>
    {
        /// <summary>
        /// Each subclass only fixes T to the type its operation returns, so handlers get a typed
        /// Result. List results arrive as ObservableCollection, ready to bind.
        /// </summary>
        public GetGenresCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState)
        {
        }
    }
    
    public partial class GetAuthorsFilterCompletedEventArgs : MusicStoreServiceCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<Author>>
    {
        public GetAuthorsFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState)
        {
        }
    }
    
    public partial class GetLabelsFilterCompletedEventArgs : MusicStoreServiceCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<Label>>
    {
        public GetLabelsFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState)
        {
        }
    }
    
    public partial class SearchAlbumsCompletedEventArgs : MusicStoreServiceCompletedEventArgs<System.Collections.ObjectModel.ObservableCollection<AlbumSummary>>
    {
        public SearchAlbumsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState)
        {
        }
    }
    
    public partial class GetAlbumCompletedEventArgs : MusicStoreServiceCompletedEventArgs<Album>
    {
        public GetAlbumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState)
        {
        }
    }
    
    public partial class GetAlbumPreviewUriCompletedEventArgs : MusicStoreServiceCompletedEventArgs<string>
    {
        public GetAlbumPreviewUriCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState)
        {
        }
    }
    
    public partial class SaveCompletedEventArgs : MusicStoreServiceCompletedEventArgs<int>
    {
        /// <summary>
        /// Result is the int returned by the service's Save, which nothing in the client applies to
        /// the saved Album.
        /// </summary>
        public SaveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState)
        {
        }
    }
}
