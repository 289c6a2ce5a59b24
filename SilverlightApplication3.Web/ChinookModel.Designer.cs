namespace SilverlightApplication3.Web {
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ChinookModel", Name="Album")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Album : EntityObject {
        /// <summary>
        /// Create a new Album object.
        /// </summary>
        /// <param name="albumId">Initial value of the AlbumId property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="artistId">Initial value of the ArtistId property.</param>
        public static Album CreateAlbum(int albumId, string title, int artistId) {
            Album album = new Album();
            album.AlbumId = albumId;
            album.Title = title;
            album.ArtistId = artistId;
            return album;
        }

        private int _AlbumId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int AlbumId {
            get {
                return this._AlbumId;
            }
            set {
                if ((this._AlbumId != value)) {
                    this.ReportPropertyChanging("AlbumId");
                    this._AlbumId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AlbumId");
                }
            }
        }
        private string _Title;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Title {
            get {
                return this._Title;
            }
            set {
                this.ReportPropertyChanging("Title");
                this._Title = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Title");
            }
        }
        private int _ArtistId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ArtistId {
            get {
                return this._ArtistId;
            }
            set {
                this.ReportPropertyChanging("ArtistId");
                this._ArtistId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ArtistId");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ChinookModel", "FK__Album__ArtistId__276EDEB3", "Artist")]
        public Artist Artist {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Artist>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Artist").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Artist>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Artist").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Artist> ArtistReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Artist>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Artist");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Artist>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Artist", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ChinookModel", "FK__Track__AlbumId__286302EC", "Track")]
        public EntityCollection<Track> Tracks {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Track>("ChinookModel.FK__Track__AlbumId__286302EC", "Track");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Track>("ChinookModel.FK__Track__AlbumId__286302EC", "Track", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ChinookModel", Name="Artist")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Artist : EntityObject {
        /// <summary>
        /// Create a new Artist object.
        /// </summary>
        /// <param name="artistId">Initial value of the ArtistId property.</param>
        public static Artist CreateArtist(int artistId) {
            Artist artist = new Artist();
            artist.ArtistId = artistId;
            return artist;
        }

        private int _ArtistId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ArtistId {
            get {
                return this._ArtistId;
            }
            set {
                if ((this._ArtistId != value)) {
                    this.ReportPropertyChanging("ArtistId");
                    this._ArtistId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ArtistId");
                }
            }
        }
        private string _Name;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ChinookModel", "FK__Album__ArtistId__276EDEB3", "Album")]
        public EntityCollection<Album> Albums {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Album>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Album");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Album>("ChinookModel.FK__Album__ArtistId__276EDEB3", "Album", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ChinookModel", Name="Track")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Track : EntityObject {
        /// <summary>
        /// Create a new Track object.
        /// </summary>
        /// <param name="trackId">Initial value of the TrackId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="mediaTypeId">Initial value of the MediaTypeId property.</param>
        /// <param name="milliseconds">Initial value of the Milliseconds property.</param>
        /// <param name="unitPrice">Initial value of the UnitPrice property.</param>
        public static Track CreateTrack(int trackId, string name, int mediaTypeId, int milliseconds, decimal unitPrice) {
            Track track = new Track();
            track.TrackId = trackId;
            track.Name = name;
            track.MediaTypeId = mediaTypeId;
            track.Milliseconds = milliseconds;
            track.UnitPrice = unitPrice;
            return track;
        }

        private int _TrackId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TrackId {
            get {
                return this._TrackId;
            }
            set {
                if ((this._TrackId != value)) {
                    this.ReportPropertyChanging("TrackId");
                    this._TrackId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TrackId");
                }
            }
        }
        private string _Name;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private Nullable<int> _AlbumId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> AlbumId {
            get {
                return this._AlbumId;
            }
            set {
                this.ReportPropertyChanging("AlbumId");
                this._AlbumId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AlbumId");
            }
        }
        private int _MediaTypeId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int MediaTypeId {
            get {
                return this._MediaTypeId;
            }
            set {
                this.ReportPropertyChanging("MediaTypeId");
                this._MediaTypeId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MediaTypeId");
            }
        }
        private Nullable<int> _GenreId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> GenreId {
            get {
                return this._GenreId;
            }
            set {
                this.ReportPropertyChanging("GenreId");
                this._GenreId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GenreId");
            }
        }
        private string _Composer;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Composer {
            get {
                return this._Composer;
            }
            set {
                this.ReportPropertyChanging("Composer");
                this._Composer = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Composer");
            }
        }
        private int _Milliseconds;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Milliseconds {
            get {
                return this._Milliseconds;
            }
            set {
                this.ReportPropertyChanging("Milliseconds");
                this._Milliseconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Milliseconds");
            }
        }
        private Nullable<int> _Bytes;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Bytes {
            get {
                return this._Bytes;
            }
            set {
                this.ReportPropertyChanging("Bytes");
                this._Bytes = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Bytes");
            }
        }
        private decimal _UnitPrice;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal UnitPrice {
            get {
                return this._UnitPrice;
            }
            set {
                this.ReportPropertyChanging("UnitPrice");
                this._UnitPrice = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitPrice");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ChinookModel", "FK__Track__AlbumId__286302EC", "Album")]
        public Album Album {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Album>("ChinookModel.FK__Track__AlbumId__286302EC", "Album").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Album>("ChinookModel.FK__Track__AlbumId__286302EC", "Album").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Album> AlbumReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Album>("ChinookModel.FK__Track__AlbumId__286302EC", "Album");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Album>("ChinookModel.FK__Track__AlbumId__286302EC", "Album", value);
                }
            }
        }
    }
}
