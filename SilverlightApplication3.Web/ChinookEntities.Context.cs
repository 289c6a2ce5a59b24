using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.EntityClient;

namespace SilverlightApplication3.Web
{
    /// <summary>
    /// The default container name lets the unqualified set names used below resolve.
    /// </summary>
    public class ChinookEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new ChinookEntities object using the connection string found in the 'ChinookEntities' section of the application configuration file.
        /// </summary>
        public ChinookEntities()
            : base("name=ChinookEntities", "ChinookEntities")
        {
            // Every constructor turns lazy loading on, so navigation properties load on first
            // access while this context is alive.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new ChinookEntities object.
        /// </summary>
        public ChinookEntities(string connectionString)
            : base(connectionString, "ChinookEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new ChinookEntities object.
        /// </summary>
        public ChinookEntities(EntityConnection connection)
            : base(connection, "ChinookEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
    
        private ObjectSet<Album> _Albums;

        public ObjectSet<Album> Albums
        {
            get
            {
                // The set is created on first access and cached, so later reads return the same
                // instance.
                if ((this._Albums == null))
                {
                    this._Albums = base.CreateObjectSet<Album>("Albums");
                }
                return this._Albums;
            }
        }

        private ObjectSet<Artist> _Artists;

        public ObjectSet<Artist> Artists
        {
            get
            {
                if ((this._Artists == null))
                {
                    this._Artists = base.CreateObjectSet<Artist>("Artists");
                }
                return this._Artists;
            }
        }

        private ObjectSet<Track> _Tracks;

        public ObjectSet<Track> Tracks
        {
            get
            {
                if ((this._Tracks == null))
                {
                    this._Tracks = base.CreateObjectSet<Track>("Tracks");
                }
                return this._Tracks;
            }
        }

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Adds a new object to the Albums EntitySet.
        /// </summary>
        public void AddToAlbums(Album album)
        {
            // The set name must match the Albums entity set in the model, or the call fails at run
            // time.
            base.AddObject("Albums", album);
        }

        /// <summary>
        /// Adds a new object to the Artists EntitySet.
        /// </summary>
        public void AddToArtists(Artist artist)
        {
            base.AddObject("Artists", artist);
        }

        /// <summary>
        /// Adds a new object to the Tracks EntitySet.
        /// </summary>
        public void AddToTracks(Track track)
        {
            base.AddObject("Tracks", track);
        }

        #endregion

    }
}
