-- ZenroLin local database: the procedure and tables the sync service uses.
-- Batches are separated by GO; running the script again leaves an existing database as it is.

IF OBJECT_ID('usp_GetTableColumns') IS NOT NULL DROP PROCEDURE usp_GetTableColumns
GO

-- One row per column of @TableName, in column order: name, system_type_id, is_primary_key.
CREATE PROCEDURE usp_GetTableColumns
    @TableName nvarchar(128)
AS
SELECT c.name, c.system_type_id,
    CAST(CASE WHEN EXISTS (SELECT * FROM sys.indexes i
        JOIN sys.index_columns ic ON ic.object_id = i.object_id AND ic.index_id = i.index_id
        WHERE i.object_id = c.object_id AND i.is_primary_key = 1 AND ic.column_id = c.column_id)
        THEN 1 ELSE 0 END AS bit) AS is_primary_key
FROM sys.columns c
WHERE c.object_id = OBJECT_ID(@TableName)
ORDER BY c.column_id
GO

IF OBJECT_ID('sys_ReplicationTombstone') IS NULL
CREATE TABLE sys_ReplicationTombstone (
    NameOfTable nvarchar(128) NOT NULL,
    FirstID sql_variant NOT NULL,
    DeletionDate datetime NOT NULL)
GO

IF OBJECT_ID('Item') IS NULL
CREATE TABLE Item (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name varchar(100) NULL,
    ParentID int NULL,
    CreatedDate datetime NULL,
    LastUpdatedDate datetime NULL)
GO

IF OBJECT_ID('ItemRevision') IS NULL
CREATE TABLE ItemRevision (
    ID int IDENTITY(1,1) PRIMARY KEY,
    ItemID int NULL,
    Revision int NULL)
GO
