-- Manager's tables. Columns bear the names of the row classes' properties in Model/SqlTables,
-- which Dapper maps. Status: 0 new, 1 confirmed, 2 waiting; DocumentType and TrailerType -1 none.
CREATE TABLE Request (
    Id serial PRIMARY KEY,
    LoadLat double precision NOT NULL,
    LoadLng double precision NOT NULL,
    UnloadLat double precision NOT NULL,
    UnloadLng double precision NOT NULL
);

CREATE TABLE AccreditationDriver (
    Id serial PRIMARY KEY,
    Surname text NOT NULL,
    Name text NOT NULL,
    Middlename text NOT NULL DEFAULT '',
    Phone1 text NOT NULL DEFAULT '',
    Phone2 text NOT NULL DEFAULT '',
    Licenses bytea[],
    SurnameEqual boolean NOT NULL DEFAULT false,
    NameEqual boolean NOT NULL DEFAULT false,
    MiddlenameEqual boolean NOT NULL DEFAULT false,
    Phone1Equal boolean NOT NULL DEFAULT false,
    Phone2Equal boolean NOT NULL DEFAULT false,
    DocumentType integer NOT NULL DEFAULT -1,
    Status integer NOT NULL DEFAULT 0
);

CREATE TABLE AccreditationTruck (
    Id serial PRIMARY KEY,
    Number text NOT NULL,
    TrailerType integer NOT NULL DEFAULT -1,
    DocumentType integer NOT NULL DEFAULT -1,
    Status integer NOT NULL DEFAULT 0
);

CREATE TABLE AccreditationTrailer (
    Id serial PRIMARY KEY,
    Number text NOT NULL,
    DocumentType integer NOT NULL DEFAULT -1,
    Status integer NOT NULL DEFAULT 0
);
