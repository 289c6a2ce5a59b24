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
        var album = context.Albums.Where(a => a.Title == "Low Tide").ToList().Single();
        Assert.Equal("The Harbour Lights", album.Artist.Name);
        Assert.Equal(new[] { "Breakwater", "Salt Road" }, album.Tracks.Select(t => t.Name).OrderBy(n => n));
        Assert.Contains(album.Artist.Albums, a => a.Title == "Signal Fires");
        var track = context.Tracks.Where(t => t.Name == "Lantern").ToList().Single();
        Assert.Equal("Paper Moons", track.Album.Title);
        Assert.Equal(1.29m, track.UnitPrice);
        Assert.Contains(context.Artists.ToList(), a => a.Name == "Mira Okafor");
    }
}
