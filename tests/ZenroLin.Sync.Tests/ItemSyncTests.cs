/*
 * Exercises the ItemSyncAgentSample agent and the client sync provider against databases made from
 * sql/ZenroLin.sql. One test runs a full two-way sync with parent rows, a conflict, and a delete
 * recorded in sys_ReplicationTombstone. Others check what each TableCreationOption does to an
 * existing client table, the order in which ApplyChanges deletes and inserts, and the XML round
 * trip of a SyncContext's changes. Changes between syncs go through Changed, because each row's
 * date has to fall between two sync anchors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Lanvolix.BelriNex;
using Microsoft.Samples.Synchronization.Data.SqlExpress;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.Server;
using Xunit;

namespace ZenroLin.Sync.Tests
{
    [Collection("stand-ins")]
    public class ItemSyncTests
    {
        private readonly StandIns standIns;

        public ItemSyncTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        /// <summary>
        /// A server database with four items, 2 and 3 children of 1; a client database with what
        /// Item's SQL needs but no Item table.
        /// </summary>
        private void Databases(out string server, out string client)
        {
            server = standIns.Database("sql/ZenroLin.sql");
            StandIns.Execute(server, "INSERT INTO Item (Name, CreatedDate) VALUES ('Root', '2026-01-01 00:00:00.000') "
                + "INSERT INTO Item (Name, ParentID, CreatedDate) VALUES ('Child A', 1, '2026-01-01 00:00:00.000') "
                + "INSERT INTO Item (Name, ParentID, CreatedDate) VALUES ('Child B', 1, '2026-01-01 00:00:00.000') "
                + "INSERT INTO Item (Name, CreatedDate) VALUES ('Loose', '2026-01-01 00:00:00.000')");
            client = standIns.Database("sql/ZenroLin.sql");
            // With Item dropped, the first sync has to create the table on the client from the
            // server's schema.
            StandIns.Execute(client, "DROP TABLE Item");
        }

        private static void Changed(string connectionString, string statement)
        {
            // Row dates must fall after the anchor the last sync took.
            Thread.Sleep(30);
            StandIns.Execute(connectionString, statement);
            // The pause after the change keeps the row's date clear of the anchor that the next
            // sync takes, so the change falls between the two anchors.
            Thread.Sleep(30);
        }

        /// <summary>
        /// Rows prints ID|Name|ParentID and writes NULL for a row with no parent, for example
        /// 1|Root|NULL.
        /// </summary>
        private const string Items = "SELECT ID, Name, ParentID FROM Item ORDER BY ID";

        [Fact]
        public void ItemsSyncBothWaysWithParentsConflictsAndDeletes()
        {
            string server, client;
            Databases(out server, out client);
            List<string> events = new List<string>();
            ItemSyncAgentSample agent = new ItemSyncAgentSample();
            agent.SyncProgress += (s, e) => events.Add("progress " + e.TableMetadata.TableName);
            agent.ServerApplyChangeFailed += (s, e) => events.Add("server failed " + e.TableMetadata.TableName);
            agent.ClientApplyChangeFailed += (s, e) => events.Add("client failed " + e.TableMetadata.TableName);
            agent.ServerConnectionString = server;
            agent.ClientConnectionString = client;

            // The first run creates Item on the client and downloads all four rows with the
            // server's IDs.
            agent.Synchronize();
            Assert.Equal(new[] { "1|Root|NULL", "2|Child A|1", "3|Child B|1", "4|Loose|NULL" }, StandIns.Rows(client, Items));
            Assert.Contains("progress Item", events);
            // Each side numbers its own new items in a range of its own.
            StandIns.Execute(client, "DBCC CHECKIDENT('Item', RESEED, 1000)");

            // After the reseed to 1000, the client's next insert gets ID 1001, which is the ID it
            // then has on both sides.
            Changed(client, "INSERT INTO Item (Name, CreatedDate) VALUES ('From client', GETUTCDATE())");
            // Item 2 is renamed, and the delete of item 4 is recorded by hand with a tombstone row
            // naming the table and the ID; after the sync, item 4 is missing on both sides.
            Changed(server, "UPDATE Item SET Name = 'Renamed', LastUpdatedDate = GETUTCDATE() WHERE ID = 2 "
                + "DELETE FROM Item WHERE ID = 4 INSERT INTO sys_ReplicationTombstone (NameOfTable, FirstID, DeletionDate) VALUES ('Item', 4, GETUTCDATE())");
            agent.Synchronize();
            string[] expected = { "1|Root|NULL", "2|Renamed|1", "3|Child B|1", "1001|From client|NULL" };
            Assert.Equal(expected, StandIns.Rows(client, Items));
            Assert.Equal(expected, StandIns.Rows(server, Items));

            // Both sides edit item 3 between the same two syncs. The upload fails on the server,
            // raising ServerApplyChangeFailed for Item, and the server's name ends up on both
            // sides.
            Changed(client, "UPDATE Item SET Name = 'Client edit', LastUpdatedDate = GETUTCDATE() WHERE ID = 3");
            Changed(server, "UPDATE Item SET Name = 'Server edit', LastUpdatedDate = GETUTCDATE() WHERE ID = 3");
            agent.ServerConnectionString = server;
            // After ServerConnectionString is set again, the configuration lists two tables, Item
            // then Item2ndPass. Only failure events are compared, so progress events for either
            // table do not matter.
            Assert.Equal(new[] { "Item", "Item2ndPass" }, agent.Configuration.SyncTables.Select(t => t.TableName));
            events.Clear();
            agent.Synchronize();
            Assert.Equal(new[] { "server failed Item" }, events.Where(e => e.Contains("failed")));
            Assert.Equal("3|Server edit|1", StandIns.Rows(server, Items)[2]);
            Assert.Equal("3|Server edit|1", StandIns.Rows(client, Items)[2]);

            // The cast reaches SyncAgent.Synchronize, which returns SyncStatistics; a run with no
            // changes since the last anchors uploads and downloads nothing.
            SyncStatistics statistics = ((SyncAgent)agent).Synchronize();
            Assert.Equal(0, statistics.TotalChangesUploaded);
            Assert.Equal(0, statistics.TotalChangesDownloaded);

            ItemSyncAgentSample second = new ItemSyncAgentSample();
            second.ServerConnectionString = server;
            // The fresh client from the script still has its Item table, so the second agent's run
            // fails with a message naming CreateNewTableOrFail.
            second.ClientConnectionString = standIns.Database("sql/ZenroLin.sql");
            Exception error = Assert.Throws<InvalidOperationException>(() => second.Synchronize());
            Assert.Contains("CreateNewTableOrFail", error.Message);
        }

        private string[] CreateItemOverAnExistingOne(TableCreationOption option)
        {
            string client = standIns.Database("sql/ZenroLin.sql");
            StandIns.Execute(client, "INSERT INTO Item (Name) VALUES ('Kept')");
            // The schema is read from the same client database, so CreateSchema meets a table
            // exactly like the one it would create, holding one row named Kept. The helper returns
            // the names left in that table.
            SyncSchema schema = new DbServerSyncProvider { Connection = new SqlConnection(client) }.GetSchema(new Collection<string> { "Item" }, new SyncSession());
            new SqlClientSyncProvider(client).CreateSchema(new SyncTable("Item") { CreationOption = option }, schema);
            return StandIns.Rows(client, "SELECT Name FROM Item");
        }

        [Fact]
        public void CreationOptionDecidesWhatHappensToAnExistingTable()
        {
            // Upload and UseExisting keep the existing row, Truncate and Drop leave the table
            // empty, and CreateNewTableOrFail throws because Item is already there.
            Assert.Equal(new[] { "Kept" }, CreateItemOverAnExistingOne(TableCreationOption.UploadExistingOrCreateNewTable));
            Assert.Equal(new[] { "Kept" }, CreateItemOverAnExistingOne(TableCreationOption.UseExistingTableOrFail));
            Assert.Empty(CreateItemOverAnExistingOne(TableCreationOption.TruncateExistingOrCreateNewTable));
            Assert.Empty(CreateItemOverAnExistingOne(TableCreationOption.DropExistingOrCreateNewTable));
            Assert.Throws<InvalidOperationException>(() => CreateItemOverAnExistingOne(TableCreationOption.CreateNewTableOrFail));
        }

        [Fact]
        public void DeletesGoChildrenFirstAndInsertsInTableOrder()
        {
            string client = standIns.Database("sql/ZenroLin.sql");
            StandIns.Execute(client, "CREATE TABLE Folder (ID int NOT NULL PRIMARY KEY, Name nvarchar(50) NULL, CreatedDate datetime NULL, LastUpdatedDate datetime NULL)");
            // Document.FolderID references Folder, so deleting folder 1 before document 11, or
            // inserting document 21 before folder 2, would fail.
            StandIns.Execute(client, "CREATE TABLE Document (ID int NOT NULL PRIMARY KEY, FolderID int NOT NULL REFERENCES Folder (ID), CreatedDate datetime NULL, LastUpdatedDate datetime NULL)");
            StandIns.Execute(client, "INSERT INTO Folder (ID, Name) VALUES (1, 'Old') INSERT INTO Document (ID, FolderID) VALUES (11, 1)");
            DataSet changes = new DataSet();
            DataTable folder = changes.Tables.Add("Folder");
            folder.Columns.Add("ID", typeof(int));
            folder.Columns.Add("Name", typeof(string));
            DataTable document = changes.Tables.Add("Document");
            document.Columns.Add("ID", typeof(int));
            document.Columns.Add("FolderID", typeof(int));
            folder.Rows.Add(1, "Old");
            document.Rows.Add(11, 1);
            changes.AcceptChanges();
            // Both old rows become Deleted and the new ones Added. The metadata lists Folder
            // before Document, the order the inserts follow, while the deletes have to run the
            // other way round.
            folder.Rows[0].Delete();
            document.Rows[0].Delete();
            folder.Rows.Add(2, "New");
            document.Rows.Add(21, 2);
            SyncGroupMetadata metadata = new SyncGroupMetadata { NewAnchor = SyncAnchor.FromValue(DateTime.UtcNow) };
            metadata.TablesMetadata.Add(new SyncTableMetadata { TableName = "Folder" });
            metadata.TablesMetadata.Add(new SyncTableMetadata { TableName = "Document" });
            SqlClientSyncProvider provider = new SqlClientSyncProvider(client);
            List<Exception> failures = new List<Exception>();
            // Failures are collected from ApplyChangeFailed, so the test sees them as a list
            // rather than as an exception.
            provider.ApplyChangeFailed += (s, e) => failures.Add(e.Error);

            provider.ApplyChanges(metadata, changes, new SyncSession());

            Assert.Empty(failures);
            Assert.Equal(new[] { "2|New" }, StandIns.Rows(client, "SELECT ID, Name FROM Folder"));
            Assert.Equal(new[] { "21|2" }, StandIns.Rows(client, "SELECT ID, FolderID FROM Document"));
        }

        [Fact]
        public void ChangesKeepTheirRowStatesAcrossXmlSerializer()
        {
            DataSet changes = new DataSet();
            DataTable table = changes.Tables.Add("Item");
            table.Columns.Add("ID", typeof(int));
            table.Rows.Add(1);
            table.Rows.Add(2);
            changes.AcceptChanges();
            // SetModified marks row 1 Modified without changing a value. Row 2's ID can be read
            // only from its Original version once the row is Deleted, which is why the check asks
            // for 2 that way.
            table.Rows[0].SetModified();
            table.Rows[1].Delete();
            table.Rows.Add(3);
            XmlSerializer serializer = new XmlSerializer(typeof(SyncContext));
            StringWriter writer = new StringWriter();

            serializer.Serialize(writer, new SyncContext { DataSet = changes, NewAnchor = SyncAnchor.FromValue(new DateTime(2026, 1, 2)) });
            SyncContext read = (SyncContext)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(new[] { DataRowState.Modified, DataRowState.Deleted, DataRowState.Added }, read.DataSet.Tables["Item"].Rows.Cast<DataRow>().Select(r => r.RowState).ToArray());
            Assert.Equal(2, read.DataSet.Tables["Item"].Rows[1]["ID", DataRowVersion.Original]);
            Assert.Equal(new DateTime(2026, 1, 2), read.NewAnchor.ToValue());
        }
    }
}
