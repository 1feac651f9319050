-- The table that MdsmConfiguration reads the export folder from, in the database wbdb.
CREATE TABLE dbo.MDSMConfigStatus
(
    MDSMConfigStatusID bigint NOT NULL PRIMARY KEY,
    UNCDATMAILExport nvarchar(max) NULL,
    ConfigName nvarchar(max) NULL,
    IsMailDropConfig bit NOT NULL,
    IsActive tinyint NOT NULL
);
