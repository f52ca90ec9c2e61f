/*
 * Runs DataSetPersist.Save against fresh databases built from the repository's SQL scripts, then
 * checks the resulting rows and the error entries in the event log. The tests cover saving a
 * DataSet read from XML, and the order of inserts and deletes between parent and child tables.
 * They also cover bracketed names with rows found by their original key, a failed row that is
 * logged and skipped, and a save that throws before writing anything. Each test counts the log
 * entries before Save, so that only the errors Save adds are compared.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;
using ZenroLin.Win.Services.Sync;

namespace ZenroLin.Sync.Tests
{
    /// <summary>
    /// The shared collection fixture gives every class in the collection one database server and
    /// one event log, and xUnit runs these classes one at a time.
    /// </summary>
    [Collection("stand-ins")]
    public class DataSetPersistTests
    {
        private readonly StandIns standIns;

        public DataSetPersistTests(StandIns standIns)
        {
            this.standIns = standIns;
            // The instance is not kept. The check relies on the constructor filling
            // SyncService.Current, so only the first test class that runs makes one.
            if (SyncService.Current == null)
                new SyncService();
        }

        private static DataSet Invoices()
        {
            // The file holds a serialized DataSet whose tables and row states decide what the
            // first test's Save writes.
            using (StreamReader reader = new StreamReader(Path.Combine(StandIns.Root, "examples/data/Invoices.xml")))
                return (DataSet)new XmlSerializer(typeof(DataSet)).Deserialize(reader);
        }

        /// <summary>
        /// A table of examples/data/Invoices.sql: text columns, the others int.
        /// </summary>
        private static DataTable Table(DataSet data, string name, params string[] columns)
        {
            DataTable table = data.Tables.Add(name);
            foreach (string column in columns)
                table.Columns.Add(column, column == "Number" || column == "Customer" || column == "Product" ? typeof(string) : typeof(int));
            return table;
        }

        [Fact]
        public void SaveWritesTheChangesOfParentAndChildAndLogsTheUnknownTable()
        {
            string db = standIns.Database("sql/ZenroLin.sql", "examples/data/Invoices.sql");
            // The entry count taken here lets Errors(logged) return only the errors that this Save
            // writes.
            int logged = StandIns.Entries().Length;

            DataSetPersist.Save(Invoices(), new SqlConnection(db));

            // Both known tables are written while exactly one SqlException error is logged, so a
            // table the database rejects does not stop the others.
            Assert.Equal(new[] { "1|INV-001|Acme", "2|INV-002|Globex Corporation", "4|INV-004|Umbrella" },
                StandIns.Rows(db, "SELECT ID, Number, Customer FROM Invoice ORDER BY ID"));
            Assert.Equal(new[] { "11|1|Bolts|120", "21|2|Nuts|50", "41|4|Gears|5", "42|4|Springs|8" },
                StandIns.Rows(db, "SELECT ID, InvoiceID, Product, Quantity FROM InvoiceLine ORDER BY ID"));
            Assert.Single(StandIns.Errors(logged), m => m.Contains("SqlException"));
        }

        [Fact]
        public void ParentsAreInsertedFirstAndDeletedLastWhateverTheTableOrder()
        {
            string db = standIns.Database("sql/ZenroLin.sql", "examples/data/Invoices.sql");
            DataSet data = new DataSet();
            // InvoiceLine is added before Invoice, so table order alone would put the children
            // first; only the relation below says which table is the parent.
            DataTable line = Table(data, "InvoiceLine", "ID", "InvoiceID", "Product", "Quantity");
            DataTable invoice = Table(data, "Invoice", "ID", "Number", "Customer");
            data.Relations.Add("Invoice_InvoiceLine", invoice.Columns["ID"], line.Columns["InvoiceID"]);
            invoice.Rows.Add(3, "INV-003", "Initech");
            line.Rows.Add(31, 3, "Washers", 10);
            line.Rows.Add(32, 3, "Screws", 20);
            data.AcceptChanges();
            foreach (DataRow row in line.Rows.Cast<DataRow>().Concat(invoice.Rows.Cast<DataRow>()).ToList())
                row.Delete();
            invoice.Rows.Add(1, "INV-001", "Acme").AcceptChanges();
            DataRow moved = line.Rows.Add(11, 1, "Bolts", 100);
            moved.AcceptChanges();
            invoice.Rows.Add(5, "INV-005", "Hooli");
            line.Rows.Add(51, 5, "Cogs", 3);
            moved["InvoiceID"] = 5;
            int logged = StandIns.Entries().Length;

            DataSetPersist.Save(data, new SqlConnection(db));

            Assert.Empty(StandIns.Errors(logged));
            Assert.Equal(new[] { "1", "2", "5" }, StandIns.Rows(db, "SELECT ID FROM Invoice ORDER BY ID"));
            Assert.Equal(new[] { "11|5", "21|2", "51|5" }, StandIns.Rows(db, "SELECT ID, InvoiceID FROM InvoiceLine ORDER BY ID"));
        }

        [Fact]
        public void NamesAreBracketedAndAChangedRowIsFoundByItsOriginalCompositeKey()
        {
            string db = standIns.Database("sql/ZenroLin.sql");
            // The table and column names contain spaces and Order is a reserved word, so every
            // statement Save builds has to bracket them.
            StandIns.Execute(db, "CREATE TABLE [Order Line] ([Order] int NOT NULL, [Line ID] int NOT NULL, [Unit Price] int NULL, PRIMARY KEY ([Order], [Line ID])) "
                + "INSERT INTO [Order Line] ([Order], [Line ID], [Unit Price]) VALUES (100, 1, 10)");
            DataSet data = new DataSet();
            DataTable table = data.Tables.Add("Order Line");
            table.Columns.Add("Order", typeof(int));
            table.Columns.Add("Line ID", typeof(int));
            table.Columns.Add("Unit Price", typeof(int));
            table.Rows.Add(100, 1, 10);
            data.AcceptChanges();
            // Both the key column Line ID and the price change. The expected row still has Line ID
            // 1 with price 15, so the update finds the row by its original key (100, 1) and leaves
            // the stored key as it was.
            table.Rows[0]["Line ID"] = 5;
            table.Rows[0]["Unit Price"] = 15;
            table.Rows.Add(100, 2, 20);
            int logged = StandIns.Entries().Length;

            DataSetPersist.Save(data, new SqlConnection(db));

            Assert.Empty(StandIns.Errors(logged));
            Assert.Equal(new[] { "100|1|15", "100|2|20" }, StandIns.Rows(db, "SELECT [Order], [Line ID], [Unit Price] FROM [Order Line] ORDER BY [Line ID]"));
        }

        [Fact]
        public void AFailedRowIsLoggedAndTheOtherRowsAndTablesAreStillSaved()
        {
            string db = standIns.Database("sql/ZenroLin.sql", "examples/data/Invoices.sql");
            DataSet data = new DataSet();
            DataTable invoice = Table(data, "Invoice", "ID", "Number", "Customer");
            invoice.Rows.Add(1, "INV-001", "Duplicate key");
            invoice.Rows.Add(8, "INV-008", "After it");
            DataTable line = Table(data, "InvoiceLine", "ID", "InvoiceID", "Product", "Quantity");
            line.Rows.Add(12, 1, "Rivets", 7);
            int logged = StandIns.Entries().Length;

            DataSetPersist.Save(data, new SqlConnection(db));

            Assert.Single(StandIns.Errors(logged), m => m.Contains("SqlException"));
            Assert.Equal(new[] { "1|Acme", "8|After it" }, StandIns.Rows(db, "SELECT ID, Customer FROM Invoice WHERE ID IN (1, 8) ORDER BY ID"));
            Assert.Equal(new[] { "11", "12", "21", "31", "32" }, StandIns.Rows(db, "SELECT ID FROM InvoiceLine ORDER BY ID"));
        }

        [Fact]
        public void ATableWhoseCommandsCannotBeBuiltFailsTheSaveBeforeAnyWrite()
        {
            string db = standIns.Database("sql/ZenroLin.sql", "examples/data/Invoices.sql");
            DataSet data = new DataSet();
            Table(data, "Invoice", "ID", "Number", "Customer").Rows.Add(5, "INV-005", "Hooli");

            // The connection is passed to Save already open. The test expects Save to throw
            // InvalidOperationException in that case, and the query afterwards confirms that
            // invoice 5 was not inserted.
            using (SqlConnection open = new SqlConnection(db))
            {
                open.Open();
                Assert.ThrowsAny<InvalidOperationException>(() => DataSetPersist.Save(data, open));
            }

            Assert.Empty(StandIns.Rows(db, "SELECT ID FROM Invoice WHERE ID = 5"));
        }
    }
}
