/*
 * These tests drive ChinookDomainService the way a host does, against the seeded database. Each
 * test builds detached client copies of albums and submits one-entry change sets through
 * DomainService.Submit, or calls InsertAlbum directly. It then reads the result back through a
 * fresh ChinookEntities, so nothing cached by the submitting context can hide what was really
 * written.
 */
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Linq;
using System.Web.DomainServices;
using SilverlightApplication3.Web;
using Xunit;

public class ChinookDomainServiceTests
{
    /// <summary>
    /// This subclass only exposes the protected ObjectContext, so a test can attach entities to the
    /// service's own context and inspect its state manager.
    /// </summary>
    private class Service : ChinookDomainService
    {
        public ChinookEntities Context => this.ObjectContext;
    }

    /// <summary>
    /// After SaveChanges the returned album holds its AlbumId and EntityKey but outlives the
    /// context that saved it, much as an album a client read earlier would.
    /// </summary>
    private static Album NewAlbum(string title)
    {
        using var context = new ChinookEntities();
        var album = new Album { Title = title, ArtistId = 2 };
        context.AddToAlbums(album);
        context.SaveChanges();
        return album;
    }

    // What a client sends back: the album's values and key, detached.
    private static Album ClientCopy(Album album, string title)
    {
        var copy = Album.CreateAlbum(album.AlbumId, title, album.ArtistId);
        copy.EntityKey = album.EntityKey;
        return copy;
    }

    /// <summary>
    /// Each call uses a new service and so a new context, like a separate request. The original is
    /// null by default, which the insert and delete tests rely on.
    /// </summary>
    private static void Submit(ChangeOperation operation, Album album, Album original = null) =>
        new ChinookDomainService().Submit(new ChangeSet(new[] { new ChangeSetEntry { Operation = operation, Entity = album, OriginalEntity = original } }));

    /// <summary>
    /// This returns an array so callers can assert Single for a row that exists or Empty for one
    /// that was deleted.
    /// </summary>
    private static Album[] Stored(int albumId)
    {
        using var context = new ChinookEntities();
        return context.Albums.Where(a => a.AlbumId == albumId).ToArray();
    }

    [Fact]
    public void ListsAllAlbumsOrOneArtistsAsTheHostComposesTheQuery()
    {
        Assert.Contains(new ChinookDomainService().GetAlbums().ToList(), a => a.Title == "Paper Moons");
        var artistId = 1;
        var albums = new ChinookDomainService().GetAlbums().Where(a => a.ArtistId == artistId).ToList();
        Assert.Contains(albums, a => a.Title == "Low Tide");
        Assert.All(albums, a => Assert.Equal(1, a.ArtistId));
    }

    [Fact]
    public void InsertSavesTheAlbumWithAnIdFromTheDatabaseAndRefusesAMissingArtist()
    {
        var album = new Album { Title = "Inserted", ArtistId = 1 };
        Submit(ChangeOperation.Insert, album);
        // An id above 3 shows the key generated on insert was written back into the same object
        // the test passed in.
        Assert.True(album.AlbumId > 3);
        Assert.Equal("Inserted", Stored(album.AlbumId).Single().Title);
        // No artist has id 9999, so saving is expected to fail with UpdateException rather than
        // store an album without an artist.
        Assert.Throws<UpdateException>(() => Submit(ChangeOperation.Insert, new Album { Title = "Orphan", ArtistId = 9999 }));
    }

    [Fact]
    public void InsertSwitchesATrackedAlbumToAddedAndQueuesAnAddedOneOnce()
    {
        var service = new Service();
        var tracked = ClientCopy(NewAlbum("Tracked"), "Tracked");
        // Attaching marks the copy Unchanged, so InsertAlbum has to change the state of an entity
        // that is already tracked.
        service.Context.Attach(tracked);
        service.InsertAlbum(tracked);
        Assert.Equal(EntityState.Added, tracked.EntityState);
        var added = new Album { Title = "Added once", ArtistId = 2 };
        service.InsertAlbum(added);
        // The second call on the same object must not queue it again, so the context holds two
        // Added entries: tracked and added.
        service.InsertAlbum(added);
        Assert.Equal(2, service.Context.ObjectStateManager.GetObjectStateEntries(EntityState.Added).Count());
        service.Context.SaveChanges();
        Assert.Single(Stored(tracked.AlbumId));
        Assert.Single(Stored(added.AlbumId));
    }

    [Fact]
    public void UpdateWritesOnlyTheChangedColumn()
    {
        // The client read this album for artist 2. Another context then moves it to artist 1. The
        // update sends Title "After" with original "Before" and an unchanged ArtistId of 2, so
        // only Title may be written. If every column were written, ArtistId would go back to 2 and
        // the assertion on ArtistId 1 would fail.
        var album = NewAlbum("Before");
        using (var context = new ChinookEntities())
        {
            // Another request moves the album to another artist after the client read it.
            context.Albums.Where(a => a.AlbumId == album.AlbumId).ToList().Single().ArtistId = 1;
            context.SaveChanges();
        }
        Submit(ChangeOperation.Update, ClientCopy(album, "After"), ClientCopy(album, "Before"));
        var stored = Stored(album.AlbumId).Single();
        Assert.Equal("After", stored.Title);
        Assert.Equal(1, stored.ArtistId);
    }

    [Fact]
    public void DeleteAttachesTheDetachedAlbumAndRemovesIt()
    {
        var album = NewAlbum("Doomed");
        // The copy keeps only the key, with no original entity. The delete still has to attach it
        // before removing the row.
        Submit(ChangeOperation.Delete, ClientCopy(album, "Doomed"));
        Assert.Empty(Stored(album.AlbumId));
    }
}
