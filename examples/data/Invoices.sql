CREATE TABLE Invoice (ID int NOT NULL PRIMARY KEY, Number nvarchar(20) NULL, Customer nvarchar(100) NULL)
GO
CREATE TABLE InvoiceLine (ID int NOT NULL PRIMARY KEY, InvoiceID int NOT NULL REFERENCES Invoice (ID), Product nvarchar(100) NULL, Quantity int NULL)
GO
INSERT INTO Invoice (ID, Number, Customer) VALUES (1, 'INV-001', 'Acme')
INSERT INTO Invoice (ID, Number, Customer) VALUES (2, 'INV-002', 'Globex')
INSERT INTO Invoice (ID, Number, Customer) VALUES (3, 'INV-003', 'Initech')
INSERT INTO InvoiceLine (ID, InvoiceID, Product, Quantity) VALUES (11, 1, 'Bolts', 100)
INSERT INTO InvoiceLine (ID, InvoiceID, Product, Quantity) VALUES (21, 2, 'Nuts', 50)
INSERT INTO InvoiceLine (ID, InvoiceID, Product, Quantity) VALUES (31, 3, 'Washers', 10)
INSERT INTO InvoiceLine (ID, InvoiceID, Product, Quantity) VALUES (32, 3, 'Screws', 20)
GO
