// The start: does the RIA host's part for one request per run. ChinookDomainService reads through
// GetAlbums and takes changes through Submit, with albums sent as a client sends them (detached, with their key).
using System;
using System.Linq;
using System.Web.DomainServices;
using SilverlightApplication3.Web;

try
{
    switch (args[0])
    {
        case "list":
            var albums = new ChinookDomainService().GetAlbums();
            if (args.Length > 1)
            {
                var artistId = int.Parse(args[1]);
                albums = albums.Where(a => a.ArtistId == artistId);
            }
            foreach (var album in albums)
            {
                Console.WriteLine($"{album.AlbumId}\t{album.Title}\t{album.ArtistId}");
            }
            return 0;
        case "add":
            var added = new Album { Title = args[1], ArtistId = int.Parse(args[2]) };
            Submit(ChangeOperation.Insert, added, null);
            Console.WriteLine(added.AlbumId);
            return 0;
        case "rename":
            var read = Read(int.Parse(args[1]));
            Submit(ChangeOperation.Update, Copy(read, args[2]), Copy(read, read.Title));
            return 0;
        case "remove":
            read = Read(int.Parse(args[1]));
            Submit(ChangeOperation.Delete, Copy(read, read.Title), null);
            return 0;
        default:
            Console.Error.WriteLine("usage: list [artistId] | add <title> <artistId> | rename <albumId> <title> | remove <albumId>");
            return 2;
    }
}
catch (Exception e)
{
    Console.Error.WriteLine(e.GetBaseException().Message.Split('\n')[0]);
    return 1;
}

static Album Read(int albumId) =>
    new ChinookDomainService().GetAlbums().Where(a => a.AlbumId == albumId).AsEnumerable().Single();

// The client's copy: the album's values and its key, without the context that read it.
static Album Copy(Album album, string title)
{
    var copy = Album.CreateAlbum(album.AlbumId, title, album.ArtistId);
    copy.EntityKey = album.EntityKey;
    return copy;
}

static void Submit(ChangeOperation operation, Album album, Album original) =>
    new ChinookDomainService().Submit(new ChangeSet(new[] { new ChangeSetEntry { Operation = operation, Entity = album, OriginalEntity = original } }));
