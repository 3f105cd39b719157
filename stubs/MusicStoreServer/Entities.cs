// Stand-in for the Music Store web site: the data contracts of its service. The C# namespace gives
// them the wire names that the client's contracts use.
namespace MusicStore.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class Album
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Author { get; set; }
        [DataMember] public string Label { get; set; }
        [DataMember] public string Genre { get; set; }
        [DataMember] public DateTime? PublicationDate { get; set; }
        [DataMember] public string Image { get; set; }
        [DataMember] public List<Track> Tracks { get; set; }
    }

    [DataContract]
    public class AlbumSummary
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string Title { get; set; }
    }

    [DataContract]
    public class Track
    {
        [DataMember] public int Number { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string Duration { get; set; }
    }

    [DataContract]
    public class Genre
    {
        [DataMember] public string Name { get; set; }
    }

    [DataContract]
    public class Author
    {
        [DataMember] public string Name { get; set; }
    }

    [DataContract]
    public class Label
    {
        [DataMember] public string Name { get; set; }
    }
}
