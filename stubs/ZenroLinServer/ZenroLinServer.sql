-- Stand-in for the ZenroLin server (the real one cannot be had here), not the real server's data:
-- the rows of the server database, run by the SQL Server stand-in after sql/ZenroLin.sql.
CREATE TABLE [Customer] ([ID] uniqueidentifier NOT NULL PRIMARY KEY, [Name] nvarchar(100) NULL, [City] nvarchar(50) NULL, [CreatedDate] datetime NULL, [LastUpdatedDate] datetime NULL)
GO
CREATE TABLE [Product] ([Code] int NOT NULL PRIMARY KEY, [Name] nvarchar(100) NULL, [Price] decimal(18, 2) NULL, [CreatedDate] datetime NULL, [LastUpdatedDate] datetime NULL)
GO
INSERT INTO [Customer] ([ID], [Name], [City], [CreatedDate], [LastUpdatedDate]) VALUES ('6f1c2a10-0001-4a5b-9c3d-000000000001', N'Alder Traders', N'Northby', '2026-01-01 00:00:00.000', '1899-12-25 00:00:00.000')
INSERT INTO [Customer] ([ID], [Name], [City], [CreatedDate], [LastUpdatedDate]) VALUES ('6f1c2a10-0002-4a5b-9c3d-000000000002', N'Birch Supplies', N'Eastwick', '2026-01-01 00:00:00.000', '1899-12-25 00:00:00.000')
INSERT INTO [Customer] ([ID], [Name], [City], [CreatedDate], [LastUpdatedDate]) VALUES ('6f1c2a10-0003-4a5b-9c3d-000000000003', N'Cedar Goods', N'Southam', '2026-01-01 00:00:00.000', '1899-12-25 00:00:00.000')
GO
INSERT INTO [Product] ([Code], [Name], [Price], [CreatedDate], [LastUpdatedDate]) VALUES (1, N'Tow strap', 12.50, '2026-01-01 00:00:00.000', '1899-12-25 00:00:00.000')
INSERT INTO [Product] ([Code], [Name], [Price], [CreatedDate], [LastUpdatedDate]) VALUES (2, N'Jump leads', 24.99, '2026-01-01 00:00:00.000', '1899-12-25 00:00:00.000')
INSERT INTO [Product] ([Code], [Name], [Price], [CreatedDate], [LastUpdatedDate]) VALUES (3, N'Wheel chock', 8.00, '2026-01-01 00:00:00.000', '1899-12-25 00:00:00.000')
GO
