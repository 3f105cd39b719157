/*
 * Client-side data contracts for the music store service messages. DataContractSerializer matches
 * elements by the Name and Namespace given in each DataContractAttribute, not by the C# class or
 * namespace, so these strings must stay equal to what the service sends and expects. Album is the
 * one type whose setters raise PropertyChanged, so controls bound to it refresh when a value is
 * assigned. The other types are plain auto-property bags. Album refers to its genre, author and
 * label by name strings, while Genre, Author and Label wrap such names one per object.
 */
namespace MusicStore.Silverlight.MusicStoreService
{
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Album", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities")]
    public partial class Album : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        /// <summary>
        /// Backing fields for the data members below; each property getter returns its field
        /// unchanged.
        /// </summary>
        private int IdField;
        
        private string TitleField;
        
        private string AuthorField;
        
        private string LabelField;
        
        private string GenreField;
        
        private System.Nullable<System.DateTime> PublicationDateField;
        
        private string ImageField;
        
        /// <summary>
        /// The initializer runs only for objects built with new. DataContractSerializer does not
        /// run constructors, so a received Album gets its collection only from the message.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Track> TracksField = new System.Collections.ObjectModel.ObservableCollection<Track>();
        
        /// <summary>
        /// Each setter stores the value and raises PropertyChanged even when the new value equals
        /// the old one, so every assignment refreshes the bindings.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get { return this.IdField; }
            set { this.IdField = value; this.RaisePropertyChanged("Id"); }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title
        {
            get { return this.TitleField; }
            set { this.TitleField = value; this.RaisePropertyChanged("Title"); }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Author
        {
            get { return this.AuthorField; }
            set { this.AuthorField = value; this.RaisePropertyChanged("Author"); }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label
        {
            get { return this.LabelField; }
            set { this.LabelField = value; this.RaisePropertyChanged("Label"); }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Genre
        {
            get { return this.GenreField; }
            set { this.GenreField = value; this.RaisePropertyChanged("Genre"); }
        }
        
        /// <summary>
        /// Nullable, so an album without a date carries null rather than DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PublicationDate
        {
            get { return this.PublicationDateField; }
            set { this.PublicationDateField = value; this.RaisePropertyChanged("PublicationDate"); }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Image
        {
            get { return this.ImageField; }
            set { this.ImageField = value; this.RaisePropertyChanged("Image"); }
        }
        
        /// <summary>
        /// Only replacing the whole collection raises PropertyChanged("Tracks"). Adding or removing
        /// a track is reported solely by the collection's own CollectionChanged event.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Track> Tracks
        {
            get { return this.TracksField; }
            set { this.TracksField = value; this.RaisePropertyChanged("Tracks"); }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The handler is copied to a local first, so a handler removed on another thread between
        /// the null check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AlbumSummary", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities")]
    public partial class AlbumSummary
    {
        /// <summary>
        /// Unlike Album, these auto-properties raise no change notification, so a view bound to
        /// them does not see later assignments.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Track", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities")]
    public partial class Track
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title { get; set; }
        
        /// <summary>
        /// Kept as text, with no parsing or validation here, so its format is whatever the service
        /// sends.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Duration { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Genre", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities")]
    public partial class Genre
    {
        /// <summary>
        /// Genre, Author and Label each carry only a Name. Album stores the same information as
        /// plain strings rather than as these types.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Author", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities")]
    public partial class Author
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Label", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities")]
    public partial class Label
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CompositeType", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities")]
    public partial class CompositeType
    {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FaultDetail", Namespace="http://schemas.datacontract.org/2004/07/MusicStore.Entities.Faults")]
    public partial class FaultDetail
    {
    }
}
