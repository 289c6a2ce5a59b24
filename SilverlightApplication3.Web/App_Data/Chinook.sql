-- PostgreSQL schema of the Chinook model (in place of the SQL Server database), with a few seed rows of our own.
CREATE TABLE "Artist" (
    "ArtistId" serial PRIMARY KEY,
    "Name" varchar(120)
);

CREATE TABLE "Album" (
    "AlbumId" serial PRIMARY KEY,
    "Title" varchar(160) NOT NULL,
    "ArtistId" int NOT NULL CONSTRAINT "FK__Album__ArtistId__276EDEB3" REFERENCES "Artist"
);

CREATE TABLE "Track" (
    "TrackId" serial PRIMARY KEY,
    "Name" varchar(200) NOT NULL,
    "AlbumId" int CONSTRAINT "FK__Track__AlbumId__286302EC" REFERENCES "Album",
    "MediaTypeId" int NOT NULL,
    "GenreId" int,
    "Composer" varchar(220),
    "Milliseconds" int NOT NULL,
    "Bytes" int,
    "UnitPrice" numeric(10,2) NOT NULL
);

INSERT INTO "Artist" ("Name") VALUES ('The Harbour Lights'), ('Mira Okafor');
INSERT INTO "Album" ("Title", "ArtistId") VALUES ('Low Tide', 1), ('Signal Fires', 1), ('Paper Moons', 2);
INSERT INTO "Track" ("Name", "AlbumId", "MediaTypeId", "GenreId", "Composer", "Milliseconds", "Bytes", "UnitPrice") VALUES
    ('Breakwater', 1, 1, 1, 'J. Dunmore', 214000, 6912000, 0.99),
    ('Salt Road', 1, 1, 1, NULL, 187500, NULL, 0.99),
    ('Lantern', 3, 1, 2, 'M. Okafor', 243000, 7850000, 1.29);
