/*
 * Client side of a Sync Services for ADO.NET session over one SqlConnection. It wraps a
 * DbServerSyncProvider, which holds the adapters and runs their commands, and only rewrites each
 * table's LastReceivedAnchor before handing GetChanges and ApplyChanges to it. Anchors and the
 * client id live in two bookkeeping tables, which PrepareBookkeeping creates once per instance
 * before their first use. CreateSchema inserts a table's row into the anchors table, and
 * WriteAnchor only updates that row, so a table must have gone through CreateSchema before its
 * anchors can be stored. Adapters missing when changes are selected or applied are built from the
 * database's own metadata.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.Server;
using ZenroLin.Win.Services.Sync;

namespace Microsoft.Samples.Synchronization.Data.SqlExpress
{
    /// <summary>
    /// Client provider over a SQL Server database. It keeps each table's anchors and its ClientId in
    /// the database, creates the tables it syncs from the server's schema, and selects and applies
    /// changes through its adapters by the same code as DbServerSyncProvider. A table without an
    /// adapter gets one built by the ZenroLin convention (see CreateSyncAdapter).
    /// </summary>
    public class SqlClientSyncProvider : ClientSyncProvider
    {
        /// <summary>
        /// Holds one row per synchronized table, keyed by TableName. SentAnchor and ReceivedAnchor
        /// store the bytes of SyncAnchor.Anchor.
        /// </summary>
        private const string AnchorsTable = "__SyncAnchors";
        /// <summary>
        /// Holds the client's Guid. The ClientId getter reads whichever single value the SELECT
        /// returns.
        /// </summary>
        private const string ClientTable = "__SyncClient";
        /// <summary>
        /// Fixed date literal written as the LastUpdatedDate of rows the adapter inserts and as the
        /// CreatedDate of rows it updates. This keeps those rows out of any window whose last
        /// anchor is later than this date.
        /// </summary>
        private const string NeverUpdated = "'1899-12-25 00:00:00.000'";

        /// <summary>
        /// Does the adapter work; its anchors are mapped to the client's in GetChanges and ApplyChanges.
        /// </summary>
        private DbServerSyncProvider changes = new DbServerSyncProvider();
        /// <summary>
        /// The same connection is given to the inner provider by the Connection setter, so the
        /// helpers here and the adapter commands share it.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// Null until ClientId is set or first read. After that the value is cached and the
        /// database is not queried again.
        /// </summary>
        private Guid? clientId;
        /// <summary>
        /// Lets the sys.tables checks in PrepareBookkeeping run only once per provider object.
        /// </summary>
        private bool bookkeepingReady;

        public SqlClientSyncProvider()
        {
            // Re-raises the inner provider's events with this provider as the sender, so
            // subscribers see the client provider rather than the wrapped one.
            changes.ApplyChangeFailed += (sender, e) => { if (ApplyChangeFailed != null) ApplyChangeFailed(this, e); };
            changes.ApplyingChanges += (sender, e) => { if (ApplyingChanges != null) ApplyingChanges(this, e); };
        }

        public SqlClientSyncProvider(string connectionString) : this()
        {
            Connection = new SqlConnection(connectionString);
        }

        public event EventHandler<ApplyChangeFailedEventArgs> ApplyChangeFailed;
        public event EventHandler<ApplyingChangesEventArgs> ApplyingChanges;

        public SqlConnection Connection
        {
            get { return connection; }
            set
            {
                // Both providers must hold the same connection. The inner one runs the adapter
                // commands on it, while the helpers here open and close it around their own calls.
                connection = value;
                changes.Connection = value;
            }
        }

        public SyncAdapterCollection SyncAdapters
        {
            // This is the inner provider's collection, so an adapter added here is the one
            // GetChanges and ApplyChanges will use.
            get { return changes.SyncAdapters; }
        }

        /// <summary>
        /// Defaults to the client's UTC time.
        /// </summary>
        public IDbCommand SelectNewAnchorCommand
        {
            // Stored on the inner provider. PrepareAdapters fills it with
            // CreateSelectNewAnchorCommand only when nothing has been set.
            get { return changes.SelectNewAnchorCommand; }
            set { changes.SelectNewAnchorCommand = value; }
        }

        /// <summary>
        /// The one set, else the one kept in the database (made on first use).
        /// </summary>
        public override Guid ClientId
        {
            get
            {
                if (clientId == null)
                {
                    // On a new database this creates the bookkeeping tables, and the SELECT
                    // returns null because ExecuteScalar gives null for no rows. A new Guid is
                    // then inserted and cached, and later provider instances read that same row
                    // back.
                    PrepareBookkeeping();
                    object stored = Scalar("SELECT [ClientId] FROM [" + ClientTable + "]");
                    if (stored == null)
                    {
                        stored = Guid.NewGuid();
                        Execute("INSERT INTO [" + ClientTable + "] ([ClientId]) VALUES (@ClientId)", "@ClientId", stored);
                    }
                    // A stored value comes from the uniqueidentifier column, so the cast to Guid
                    // holds for both branches.
                    clientId = (Guid)stored;
                }
                return clientId.Value;
            }
            set { clientId = value; }
        }

        #region Anchors

        public override SyncAnchor GetTableReceivedAnchor(string tableName)
        {
            return ReadAnchor(tableName, "ReceivedAnchor");
        }

        public override SyncAnchor GetTableSentAnchor(string tableName)
        {
            return ReadAnchor(tableName, "SentAnchor");
        }

        public override void SetTableReceivedAnchor(string tableName, SyncAnchor anchor)
        {
            WriteAnchor(tableName, "ReceivedAnchor", anchor);
        }

        public override void SetTableSentAnchor(string tableName, SyncAnchor anchor)
        {
            WriteAnchor(tableName, "SentAnchor", anchor);
        }

        /// <summary>
        /// Null when the table has no row: it has never been synchronized.
        /// </summary>
        private SyncAnchor ReadAnchor(string tableName, string column)
        {
            PrepareBookkeeping();
            // The COUNT separates a table with no row, which has never been synchronized and
            // returns null, from a row whose anchor column is still NULL. Right after CreateSchema
            // the row exists with NULL anchors, and the second SELECT yields a SyncAnchor wrapping
            // null bytes.
            object found = Scalar("SELECT COUNT(*) FROM [" + AnchorsTable + "] WHERE [TableName] = @TableName", "@TableName", tableName);
            if (Convert.ToInt32(found) == 0)
                return null;
            return new SyncAnchor(Scalar("SELECT [" + column + "] FROM [" + AnchorsTable + "] WHERE [TableName] = @TableName", "@TableName", tableName) as byte[]);
        }

        private void WriteAnchor(string tableName, string column, SyncAnchor anchor)
        {
            PrepareBookkeeping();
            // Only an UPDATE is run. For a table with no row it changes nothing and raises no
            // error, so the anchor is silently not stored.
            Execute("UPDATE [" + AnchorsTable + "] SET [" + column + "] = @Anchor WHERE [TableName] = @TableName", "@TableName", tableName, "@Anchor", anchor.Anchor);
        }

        #endregion

        #region Schema

        /// <summary>
        /// Creates the table as its CreationOption says and records it as synchronized, with no
        /// anchors yet.
        /// </summary>
        public override void CreateSchema(SyncTable syncTable, SyncSchema syncSchema)
        {
            PrepareBookkeeping();
            string name = DataSetPersist.QuoteIdentifier(syncTable.TableName);
            // Looks the plain name up in sys.tables without checking its schema, so a table of
            // that name in any schema counts as existing.
            bool exists = TableExists(syncTable.TableName);
            // Options not listed here keep an existing table as it is and create a missing one.
            switch (syncTable.CreationOption)
            {
                case TableCreationOption.CreateNewTableOrFail:
                    if (exists)
                        throw new InvalidOperationException(string.Format("The table {0} already exists in the client database and its CreationOption is CreateNewTableOrFail.", syncTable.TableName));
                    break;
                case TableCreationOption.UseExistingTableOrFail:
                    if (!exists)
                        throw new InvalidOperationException(string.Format("The table {0} does not exist in the client database and its CreationOption is UseExistingTableOrFail.", syncTable.TableName));
                    break;
                case TableCreationOption.DropExistingOrCreateNewTable:
                    if (exists)
                        Execute("DROP TABLE " + name);
                    // Clearing the flag makes the CREATE below run after the DROP.
                    exists = false;
                    break;
                case TableCreationOption.TruncateExistingOrCreateNewTable:
                    if (exists)
                        Execute("DELETE FROM " + name);
                    break;
            }
            if (!exists)
                Execute(CreateTableText(syncSchema.Tables[syncTable.TableName]));
            // The new row has NULL anchors. Calling CreateSchema twice for the same table breaks
            // the PRIMARY KEY on TableName and throws.
            Execute("INSERT INTO [" + AnchorsTable + "] ([TableName]) VALUES (@TableName)", "@TableName", syncTable.TableName);
        }

        private static string CreateTableText(SyncSchemaTable table)
        {
            if (table == null)
                throw new InvalidOperationException("The server's schema has no such table.");
            List<string> definitions = new List<string>();
            foreach (SyncSchemaColumn column in table.Columns)
            {
                string type = column.ProviderDataType;
                // The pattern matches char, varchar, nchar, nvarchar, binary and varbinary, which
                // take a length. For example, nvarchar with MaxLength 50 becomes nvarchar(50), and
                // a negative MaxLength gives nvarchar(max).
                if (Regex.IsMatch(type, "^n?(var)?(char|binary)$"))
                    type += column.MaxLength < 0 ? "(max)" : "(" + column.MaxLength + ")";
                else if (type == "decimal" || type == "numeric")
                    type += "(" + column.NumericPrecision + ", " + column.NumericScale + ")";
                // Each definition follows the form name, type, optional IDENTITY and ROWGUIDCOL,
                // then nullability. An identity key comes out as "[ID] int IDENTITY(1, 1) NOT
                // NULL", and an optional name as "[Name] nvarchar(50) NULL".
                definitions.Add(string.Format("{0} {1}{2}{3} {4}", DataSetPersist.QuoteIdentifier(column.ColumnName), type,
                    column.AutoIncrement ? " IDENTITY(1, 1)" : "", column.RowGuid ? " ROWGUIDCOL" : "", column.AllowNull ? "NULL" : "NOT NULL"));
            }
            // A schema with no key columns gets no PRIMARY KEY clause.
            if (table.PrimaryKey.Length > 0)
                definitions.Add("PRIMARY KEY (" + string.Join(", ", table.PrimaryKey.Select(DataSetPersist.QuoteIdentifier)) + ")");
            return "CREATE TABLE " + DataSetPersist.QuoteIdentifier(table.TableName) + " (" + string.Join(", ", definitions) + ")";
        }

        private bool TableExists(string tableName)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM sys.tables WHERE name = @TableName", "@TableName", tableName)) > 0;
        }

        #endregion

        #region Changes

        /// <summary>
        /// Selects each table's changes since its last sent anchor.
        /// </summary>
        public override SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession)
        {
            PrepareAdapters(groupMetadata);
            // The inner provider builds its select window from LastReceivedAnchor, so the client's
            // last sent anchor is placed there. The window then starts where the previous upload
            // ended.
            return changes.GetChanges(WithReceivedAnchor(groupMetadata, t => t.LastSentAnchor), syncSession);
        }

        /// <summary>
        /// Applies downloaded rows marked with the anchor taken at the start of this sync, so the next
        /// upload, whose window starts there, does not send them back.
        /// </summary>
        public override SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession)
        {
            PrepareAdapters(groupMetadata);
            // The adapter's insert and update write @sync_last_received_anchor as the row's date,
            // so placing the new anchor here stamps the rows. The same value bounds the unchanged
            // check, so a client row edited after that anchor is not overwritten unless forced.
            return changes.ApplyChanges(WithReceivedAnchor(groupMetadata, t => groupMetadata.NewAnchor), dataSet, syncSession);
        }

        private static SyncGroupMetadata WithReceivedAnchor(SyncGroupMetadata groupMetadata, Func<SyncTableMetadata, SyncAnchor> anchor)
        {
            // Builds new metadata objects and leaves the caller's group untouched. Only
            // LastReceivedAnchor differs from the originals.
            SyncGroupMetadata mapped = new SyncGroupMetadata { GroupName = groupMetadata.GroupName, NewAnchor = groupMetadata.NewAnchor };
            foreach (SyncTableMetadata table in groupMetadata.TablesMetadata)
                mapped.TablesMetadata.Add(new SyncTableMetadata { TableName = table.TableName, SyncDirection = table.SyncDirection, LastReceivedAnchor = anchor(table), LastSentAnchor = table.LastSentAnchor });
            return mapped;
        }

        private void PrepareAdapters(SyncGroupMetadata groupMetadata)
        {
            // A command set by the caller is kept. The default is installed only when none is set.
            if (SelectNewAnchorCommand == null)
                SelectNewAnchorCommand = CreateSelectNewAnchorCommand();
            foreach (SyncTableMetadata table in groupMetadata.TablesMetadata)
                if (SyncAdapters[table.TableName] == null)
                    SyncAdapters.Add(CreateSyncAdapter(Connection, table.TableName));
        }

        /// <summary>
        /// Returns the database's UTC time in @sync_new_received_anchor.
        /// </summary>
        public static SqlCommand CreateSelectNewAnchorCommand()
        {
            // Runs on the connection the inner provider assigns, which here is the client
            // database, so the anchor comes from that server's clock as a DateTime.
            SqlCommand command = new SqlCommand("SELECT @sync_new_received_anchor = GETUTCDATE()");
            command.Parameters.Add("@sync_new_received_anchor", SqlDbType.DateTime).Direction = ParameterDirection.Output;
            return command;
        }

        /// <summary>
        /// Builds a table's adapter by the ZenroLin convention: rows carry CreatedDate (set when a row
        /// is inserted) and LastUpdatedDate (set when it is changed), deleted rows are recorded in
        /// sys_ReplicationTombstone (NameOfTable, FirstID, DeletionDate), and the columns and key come
        /// from usp_GetTableColumns. Applied rows are dated with the anchor, as ItemSyncAdapter does.
        /// </summary>
        public static SyncAdapter CreateSyncAdapter(SqlConnection connection, string tableName)
        {
            // Maps each column name to the SqlDbType derived from its system_type_id. Key columns
            // are kept in the order the procedure returns them.
            Dictionary<string, SqlDbType> types = new Dictionary<string, SqlDbType>();
            List<string> keys = new List<string>();
            using (SqlCommand command = new SqlCommand("usp_GetTableColumns", connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@TableName", tableName);
                // The connection is opened only for the reader when it was closed. The lambda
                // returns keys only because Connected needs a result.
                Connected(connection, () =>
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            string name = Convert.ToString(reader["name"]);
                            types[name] = DataSetPersist.GetSqlDbType(Convert.ToInt32(reader["system_type_id"]));
                            if (Convert.ToBoolean(reader["is_primary_key"]))
                                keys.Add(name);
                        }
                    return keys;
                });
            }
            // Update, delete and tombstone queries all need a key, so a table without one cannot
            // get an adapter.
            if (keys.Count == 0)
                throw new InvalidOperationException(string.Format("usp_GetTableColumns gives no key for the table {0}.", tableName));

            // The two date columns are left out because the commands write them from the anchor.
            // For columns ID, Name, ParentID, CreatedDate and LastUpdatedDate, the list becomes
            // "[ID], [Name], [ParentID]".
            List<string> columns = types.Keys.Where(c => c != "CreatedDate" && c != "LastUpdatedDate").ToList();
            string table = DataSetPersist.QuoteIdentifier(tableName);
            string list = string.Join(", ", columns.Select(DataSetPersist.QuoteIdentifier));
            // A key of ID gives "[ID] = @ID", and a key of A and B gives "[A] = @A AND [B] = @B".
            string key = string.Join(" AND ", keys.Select(k => DataSetPersist.QuoteIdentifier(k) + " = @" + k));
            // A row may be overwritten or deleted only when it has not changed since the last
            // received anchor, or when force write is on. For example, a LastUpdatedDate of 10:05
            // against an anchor of 10:00 makes the statement affect no row, so @sync_row_count is
            // 0.
            string unchanged = "(@sync_force_write = 1 OR ([LastUpdatedDate] IS NULL OR [LastUpdatedDate] <= @sync_last_received_anchor))";
            // Builds a half-open window: later than the last anchor and no later than the new one.
            // A row changed exactly at the new anchor therefore falls in this window and not the
            // next.
            Func<string, string> window = column => column + " > @sync_last_received_anchor AND " + column + " <= @sync_new_received_anchor";

            SyncAdapter adapter = new SyncAdapter { TableName = tableName };
            adapter.InsertCommand = AdapterCommand(types, tableName,
                string.Format("INSERT INTO {0} ({1}, [CreatedDate], [LastUpdatedDate]) VALUES ({2}, @sync_last_received_anchor, {3}) SET @sync_row_count = @@rowcount",
                    table, list, string.Join(", ", columns.Select(c => "@" + c)), NeverUpdated));
            // Key columns are not in the SET list. The update clears CreatedDate to the fixed date
            // and stamps LastUpdatedDate with the anchor, so the row is later selected only as an
            // update.
            adapter.UpdateCommand = AdapterCommand(types, tableName,
                string.Format("UPDATE {0} SET {1}, [CreatedDate] = {2}, [LastUpdatedDate] = @sync_last_received_anchor WHERE ({3}) AND {4} SET @sync_row_count = @@rowcount",
                    table, string.Join(", ", columns.Except(keys).Select(c => DataSetPersist.QuoteIdentifier(c) + " = @" + c)), NeverUpdated, key, unchanged));
            adapter.DeleteCommand = AdapterCommand(types, tableName,
                string.Format("DELETE FROM {0} WHERE ({1}) AND {2} SET @sync_row_count = @@rowcount", table, key, unchanged));
            adapter.SelectIncrementalInsertsCommand = AdapterCommand(types, tableName,
                string.Format("SELECT {0} FROM {1} WHERE ({2})", list, table, window("[CreatedDate]")));
            // The CreatedDate bound means a row both created and changed within one window is sent
            // once, as an insert.
            adapter.SelectIncrementalUpdatesCommand = AdapterCommand(types, tableName,
                string.Format("SELECT {0} FROM {1} WHERE ({2} AND [CreatedDate] <= @sync_last_received_anchor)", list, table, window("[LastUpdatedDate]")));
            // The tombstone's FirstID is returned under the first key column's name, so only that
            // column of a key is returned for deleted rows.
            adapter.SelectIncrementalDeletesCommand = AdapterCommand(types, tableName,
                string.Format("SELECT FirstID AS {0} FROM sys_ReplicationTombstone WHERE NameOfTable = @NameOfTable AND {1}", DataSetPersist.QuoteIdentifier(keys[0]), window("DeletionDate")));
            return adapter;
        }

        /// <summary>
        /// A command with a parameter for each @name in its text, typed by its column; @NameOfTable
        /// holds the table's name.
        /// </summary>
        private static SqlCommand AdapterCommand(Dictionary<string, SqlDbType> types, string tableName, string text)
        {
            SqlCommand command = new SqlCommand(text);
            // The lookbehind skips @@rowcount, and Distinct gives a name used twice, such as a key
            // column, a single parameter.
            foreach (string name in Regex.Matches(text, @"(?<!@)@(\w+)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct())
            {
                // Column names take their column's type, the three fixed names their own types,
                // and any other name, such as the anchors, becomes DateTime.
                SqlParameter parameter = command.Parameters.Add("@" + name, types.ContainsKey(name) ? types[name]
                    : name == "sync_force_write" ? SqlDbType.Bit
                    : name == "sync_row_count" ? SqlDbType.Int
                    : name == "NameOfTable" ? SqlDbType.NVarChar
                    : SqlDbType.DateTime);
                if (name == "sync_row_count")
                    parameter.Direction = ParameterDirection.Output;
                // The table name is fixed per adapter, so it is bound once here rather than at
                // each run.
                if (name == "NameOfTable")
                    parameter.Value = tableName;
            }
            return command;
        }

        #endregion

        #region Database

        /// <summary>
        /// Creates the provider's own tables when the database has none yet.
        /// </summary>
        private void PrepareBookkeeping()
        {
            // Runs the sys.tables checks at most once per instance.
            if (bookkeepingReady)
                return;
            bookkeepingReady = true;
            if (!TableExists(AnchorsTable))
                Execute("CREATE TABLE [" + AnchorsTable + "] ([TableName] nvarchar(128) NOT NULL PRIMARY KEY, [SentAnchor] varbinary(max) NULL, [ReceivedAnchor] varbinary(max) NULL)");
            if (!TableExists(ClientTable))
                Execute("CREATE TABLE [" + ClientTable + "] ([ClientId] uniqueidentifier NOT NULL)");
        }

        private object Scalar(string text, params object[] parameters)
        {
            object value = Run(text, parameters, c => c.ExecuteScalar());
            // Turning DBNull into null lets callers test a single value for both "no row" and
            // "NULL column".
            return value is DBNull ? null : value;
        }

        private void Execute(string text, params object[] parameters)
        {
            Run(text, parameters, c => c.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs a command whose parameters are given as name, value pairs.
        /// </summary>
        private object Run(string text, object[] parameters, Func<SqlCommand, object> run)
        {
            using (SqlCommand command = new SqlCommand(text, Connection))
            {
                // Parameters arrive as alternating name and value, so "@TableName", "Item" becomes
                // one parameter. An odd-length array throws IndexOutOfRangeException when reading
                // the last value.
                for (int i = 0; i < parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                return Connected(Connection, () => run(command));
            }
        }

        /// <summary>
        /// Runs work with the connection open, opening it for this call when it is closed.
        /// </summary>
        private static T Connected<T>(SqlConnection connection, Func<T> work)
        {
            // A connection that was already open is left open for its owner. One that was closed
            // is opened only for this call and closed even when the work throws.
            bool wasOpen = connection.State == ConnectionState.Open;
            if (!wasOpen)
                connection.Open();
            try
            {
                return work();
            }
            finally
            {
                if (!wasOpen)
                    connection.Close();
            }
        }

        #endregion

        public override void Dispose()
        {
            // Disposes the connection even when it was created by the caller and assigned through
            // Connection.
            if (Connection != null)
                Connection.Dispose();
        }
    }
}
