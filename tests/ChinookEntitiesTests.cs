/*
 * These tests check the ChinookEntities model against the seeded catalogue. They read albums and
 * tracks and follow their navigation properties lazily. They save a new artist, album and tracks
 * linked only through those properties, then read them back in a new context. They also open the
 * model through each of the three constructors and query it.
 */
using System.Configuration;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using SilverlightApplication3.Web;
using Xunit;

public class ChinookEntitiesTests
{
    [Fact]
    public void ReadsTheCatalogueAndLoadsNavigationLazily()
    {
        using var context = new ChinookEntities();
        // ToList runs only the filter in the database and Single then checks the result in memory.
        // The SqlGenerator shown has no case for a limit expression.
        var album = context.Albums.Where(a => a.Title == "Low Tide").ToList().Single();
        Assert.Equal("The Harbour Lights", album.Artist.Name);
        // Tracks load lazily on first access. Sorting the names makes the comparison independent
        // of row order.
        Assert.Equal(new[] { "Breakwater", "Salt Road" }, album.Tracks.Select(t => t.Name).OrderBy(n => n));
        Assert.Contains(album.Artist.Albums, a => a.Title == "Signal Fires");
        var track = context.Tracks.Where(t => t.Name == "Lantern").ToList().Single();
        Assert.Equal("Paper Moons", track.Album.Title);
        Assert.Equal(1.29m, track.UnitPrice);
        Assert.Contains(context.Artists.ToList(), a => a.Name == "Mira Okafor");
    }

    [Fact]
    public void AddsAnArtistAnAlbumAndTracksThatANewContextReadsBack()
    {
        var artist = new Artist { Name = "Added Artist" };
        var album = new Album { Title = "Added Album" };
        var track = new Track { Name = "Added Track", MediaTypeId = 1, Milliseconds = 1000, UnitPrice = 0.5m };
        var loose = new Track { Name = "Loose Track", MediaTypeId = 1, Milliseconds = 2000, UnitPrice = 1m };
        // The objects are added first and linked afterwards. SaveChanges must still insert the
        // artist, then the album, then the track, filling each foreign key from the id generated
        // just before.
        using (var context = new ChinookEntities())
        {
            context.AddToArtists(artist);
            context.AddToAlbums(album);
            context.AddToTracks(track);
            context.AddToTracks(loose);
            album.Artist = artist;
            track.Album = album;
            context.SaveChanges();
        }
        using (var context = new ChinookEntities())
        {
            var read = context.Tracks.Where(t => t.TrackId == track.TrackId).ToList().Single();
            Assert.Equal("Added Album", read.Album.Title);
            Assert.Equal(artist.ArtistId, read.Album.Artist.ArtistId);
            // The loose track was never given an album, so its stored AlbumId comes back null.
            Assert.Null(context.Tracks.Where(t => t.TrackId == loose.TrackId).ToList().Single().AlbumId);
        }
        // The context is already disposed here. These setters reject null on their own, without
        // any context.
        Assert.Throws<ConstraintException>(() => album.Title = null);
        Assert.Throws<ConstraintException>(() => track.Name = null);
    }

    [Fact]
    public void OpensTheModelByEachConstructor()
    {
        var connectionString = ConfigurationManager.ConnectionStrings["ChinookEntities"].ConnectionString;
        // Each constructor must give lazy loading and a working query: the default one, one taking
        // the configured connection string, and one taking an EntityConnection built from that
        // string.
        foreach (var context in new[] { new ChinookEntities(), new ChinookEntities(connectionString), new ChinookEntities(new EntityConnection(connectionString)) })
        {
            using (context)
            {
                Assert.True(context.ContextOptions.LazyLoadingEnabled);
                Assert.Contains(context.Albums.ToList(), a => a.Title == "Paper Moons");
            }
        }
    }
}
