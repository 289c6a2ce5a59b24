/*
 * Exposes the context's Albums set to clients as query, insert, update and delete operations. Each
 * write method first puts the album into the context's change tracking in the state that its
 * operation needs.
 */
namespace SilverlightApplication3.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity;
    using System.Linq;
    using System.Web.DomainServices.Providers;
    using System.Web.Ria;


    // Implements application logic using the ChinookEntities context.
    [EnableClientAccess()]
    public class ChinookDomainService : LinqToEntitiesDomainService<ChinookEntities>
    {

        /// <summary>
        /// Returns the set without running it, so that client filters, sorting and paging compose
        /// onto the database query.
        /// </summary>
        public IQueryable<Album> GetAlbums()
        {
            return this.ObjectContext.Albums;
        }

        public void InsertAlbum(Album album)
        {
            // An album already marked Added is left alone, a tracked one is switched to Added, and
            // a detached one is added to the Albums set.
            if ((album.EntityState != EntityState.Added))
            {
                if ((album.EntityState != EntityState.Detached))
                {
                    this.ObjectContext.ObjectStateManager.ChangeObjectState(album, EntityState.Added);
                }
                else
                {
                    this.ObjectContext.AddToAlbums(album);
                }
            }
        }

        public void UpdateAlbum(Album currentAlbum)
        {
            if ((currentAlbum.EntityState == EntityState.Detached))
            {
                // The original values from the change set let the context compare old and new
                // values when it marks the album modified.
                this.ObjectContext.AttachAsModified(currentAlbum, this.ChangeSet.GetOriginal(currentAlbum));
            }
        }

        public void DeleteAlbum(Album album)
        {
            // Deletion needs a tracked entity, so a detached album is attached first.
            if ((album.EntityState == EntityState.Detached))
            {
                this.ObjectContext.Attach(album);
            }
            this.ObjectContext.DeleteObject(album);
        }
    }
}
