-- EDNMS schema for MariaDB in its MSSQL mode (--sql-mode=MSSQL), loaded by scripts/db into the database dbo:
-- every table, column and procedure that the code uses, and the rows the program needs to start.
-- Flags are BOOLEAN (tinyint(1)), read as bool; blobs are LONGBLOB.

-- == Drawings, templates, stations and approval ==

-- == Device tables, drop-down lists, same tower, power users and assets configuration ==

-- == Line loss, search results, stencils and the edit log ==
CREATE TABLE ED_LossHistory (
    ID varchar(36) NOT NULL PRIMARY KEY,
    VisioID varchar(36),
    LineLoss double,
    LossRate varchar(50),
    AddTime datetime,
    Operator varchar(50),
    CalculateType varchar(50)
);
