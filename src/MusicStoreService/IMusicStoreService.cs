namespace MusicStore.Silverlight.MusicStoreService
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MusicStoreService.IMusicStoreService")]
    public interface IMusicStoreService
    {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetData", ReplyAction="http://tempuri.org/IMusicStoreService/GetDataResponse")]
        System.IAsyncResult BeginGetData(int value, System.AsyncCallback callback, object asyncState);
        
        string EndGetData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetDataUsingDataContract", ReplyAction="http://tempuri.org/IMusicStoreService/GetDataUsingDataContractResponse")]
        System.IAsyncResult BeginGetDataUsingDataContract(CompositeType composite, System.AsyncCallback callback, object asyncState);
        
        CompositeType EndGetDataUsingDataContract(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/ThrowException", ReplyAction="http://tempuri.org/IMusicStoreService/ThrowExceptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/ThrowExceptionFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginThrowException(System.AsyncCallback callback, object asyncState);
        
        void EndThrowException(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetAlbums", ReplyAction="http://tempuri.org/IMusicStoreService/GetAlbumsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/GetAlbumsFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginGetAlbums(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<AlbumSummary> EndGetAlbums(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetGenres", ReplyAction="http://tempuri.org/IMusicStoreService/GetGenresResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/GetGenresFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginGetGenres(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Genre> EndGetGenres(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetAuthors", ReplyAction="http://tempuri.org/IMusicStoreService/GetAuthorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/GetAuthorsFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginGetAuthors(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Author> EndGetAuthors(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetAuthorsFilter", ReplyAction="http://tempuri.org/IMusicStoreService/GetAuthorsFilterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/GetAuthorsFilterFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginGetAuthorsFilter(string startWidth, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Author> EndGetAuthorsFilter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetLabelsFilter", ReplyAction="http://tempuri.org/IMusicStoreService/GetLabelsFilterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/GetLabelsFilterFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginGetLabelsFilter(string startWidth, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Label> EndGetLabelsFilter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/SearchAlbums", ReplyAction="http://tempuri.org/IMusicStoreService/SearchAlbumsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/SearchAlbumsFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginSearchAlbums(string text, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<AlbumSummary> EndSearchAlbums(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetAlbum", ReplyAction="http://tempuri.org/IMusicStoreService/GetAlbumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/GetAlbumFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginGetAlbum(int id, System.AsyncCallback callback, object asyncState);
        
        Album EndGetAlbum(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/GetAlbumPreviewUri", ReplyAction="http://tempuri.org/IMusicStoreService/GetAlbumPreviewUriResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/GetAlbumPreviewUriFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginGetAlbumPreviewUri(int id, System.AsyncCallback callback, object asyncState);
        
        string EndGetAlbumPreviewUri(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/Save", ReplyAction="http://tempuri.org/IMusicStoreService/SaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/SaveFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginSave(Album album, System.AsyncCallback callback, object asyncState);
        
        int EndSave(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMusicStoreService/Delete", ReplyAction="http://tempuri.org/IMusicStoreService/DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultDetail), Action="http://tempuri.org/IMusicStoreService/DeleteFaultDetailFault", Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
        System.IAsyncResult BeginDelete(int id, System.AsyncCallback callback, object asyncState);
        
        void EndDelete(System.IAsyncResult result);
    }
}
