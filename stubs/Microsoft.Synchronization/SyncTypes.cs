// Stand-in for Sync Services for ADO.NET (no package registry serves it): the data types that the
// project's code calls. The types that cross the sync web service are plain, XmlSerializer-friendly
// classes; DataSets keep their row states through XmlSerializer's diffgram.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Microsoft.Synchronization.Data
{
    /// <summary>
    /// The direction in which a table is synchronized.
    /// </summary>
    public enum SyncDirection
    {
        DownloadOnly,
        UploadOnly,
        Bidirectional,
        Snapshot
    }

    /// <summary>
    /// What the client does with a table that it has never synchronized.
    /// </summary>
    public enum TableCreationOption
    {
        DropExistingOrCreateNewTable,
        CreateNewTableOrFail,
        UploadExistingOrCreateNewTable,
        UseExistingTableOrFail,
        TruncateExistingOrCreateNewTable
    }

    /// <summary>
    /// What a provider does with a row that failed to apply.
    /// </summary>
    public enum ApplyAction
    {
        Continue,
        RetryApplyingRow,
        RetryWithForceWrite
    }

    /// <summary>
    /// A point in a database's change history, as the bytes of the value that its new-anchor command
    /// returned.
    /// </summary>
    public class SyncAnchor
    {
        public SyncAnchor() { }

        public SyncAnchor(byte[] anchor)
        {
            Anchor = anchor;
        }

        /// <summary>
        /// The serialized anchor value; null when nothing has been received yet.
        /// </summary>
        public byte[] Anchor { get; set; }

        /// <summary>
        /// Serializes an anchor value.
        /// </summary>
        public static SyncAnchor FromValue(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return new SyncAnchor(stream.ToArray());
            }
        }

        /// <summary>
        /// The anchor value, or null when the anchor is empty.
        /// </summary>
        public object ToValue()
        {
            if (Anchor == null || Anchor.Length == 0)
                return null;
            using (MemoryStream stream = new MemoryStream(Anchor))
                return new BinaryFormatter().Deserialize(stream);
        }
    }

    /// <summary>
    /// The client's side of one sync request.
    /// </summary>
    public class SyncSession
    {
        public Guid ClientId { get; set; }
    }

    /// <summary>
    /// One table's direction and anchors within a sync group.
    /// </summary>
    public class SyncTableMetadata
    {
        public string TableName { get; set; }
        public SyncDirection SyncDirection { get; set; }
        public SyncAnchor LastReceivedAnchor { get; set; }
        public SyncAnchor LastSentAnchor { get; set; }
    }

    /// <summary>
    /// The tables of one sync group, in the order they were added, and the anchor the client took
    /// at the start of this sync.
    /// </summary>
    public class SyncGroupMetadata
    {
        private Collection<SyncTableMetadata> tablesMetadata = new Collection<SyncTableMetadata>();

        public string GroupName { get; set; }
        public SyncAnchor NewAnchor { get; set; }

        public Collection<SyncTableMetadata> TablesMetadata
        {
            get { return tablesMetadata; }
        }
    }

    /// <summary>
    /// The result of GetChanges or ApplyChanges: the changes (one DataTable per sync table, rows
    /// Added, Modified or Deleted) and the anchor that closes the window they were selected in.
    /// </summary>
    public class SyncContext
    {
        public DataSet DataSet { get; set; }
        public SyncAnchor NewAnchor { get; set; }
    }

    /// <summary>
    /// What the server provider syncs.
    /// </summary>
    public class SyncServerInfo
    {
        private Collection<string> tableNames = new Collection<string>();

        public Collection<string> TableNames
        {
            get { return tableNames; }
        }
    }

    /// <summary>
    /// The schema of the tables a client creates, held as a DataSet whose columns carry their SQL
    /// Server type in extended properties, so it survives XmlSerializer.
    /// </summary>
    public class SyncSchema
    {
        public SyncSchema()
        {
            SchemaDataSet = new DataSet("SyncSchema");
        }

        public DataSet SchemaDataSet { get; set; }

        [XmlIgnore]
        public SyncSchemaTableCollection Tables
        {
            get { return new SyncSchemaTableCollection(SchemaDataSet); }
        }
    }

    /// <summary>
    /// The tables of a SyncSchema.
    /// </summary>
    public class SyncSchemaTableCollection
    {
        private DataSet dataSet;

        internal SyncSchemaTableCollection(DataSet dataSet)
        {
            this.dataSet = dataSet;
        }

        public int Count
        {
            get { return dataSet.Tables.Count; }
        }

        public SyncSchemaTable this[int index]
        {
            get { return new SyncSchemaTable(dataSet.Tables[index]); }
        }

        /// <summary>
        /// The table of that name, or null.
        /// </summary>
        public SyncSchemaTable this[string tableName]
        {
            get { return dataSet.Tables.Contains(tableName) ? new SyncSchemaTable(dataSet.Tables[tableName]) : null; }
        }

        /// <summary>
        /// Adds an empty table of that name.
        /// </summary>
        public SyncSchemaTable Add(string tableName)
        {
            return new SyncSchemaTable(dataSet.Tables.Add(tableName));
        }
    }

    /// <summary>
    /// A table of a SyncSchema.
    /// </summary>
    public class SyncSchemaTable
    {
        private DataTable table;

        internal SyncSchemaTable(DataTable table)
        {
            this.table = table;
        }

        public string TableName
        {
            get { return table.TableName; }
        }

        /// <summary>
        /// The names of the key columns.
        /// </summary>
        public string[] PrimaryKey
        {
            get { return Array.ConvertAll(table.PrimaryKey, c => c.ColumnName); }
            set { table.PrimaryKey = Array.ConvertAll(value, c => table.Columns[c]); }
        }

        public SyncSchemaColumn this[string columnName]
        {
            get { return new SyncSchemaColumn(table.Columns[columnName]); }
        }

        /// <summary>
        /// The columns, in order.
        /// </summary>
        public Collection<SyncSchemaColumn> Columns
        {
            get
            {
                Collection<SyncSchemaColumn> columns = new Collection<SyncSchemaColumn>();
                foreach (DataColumn column in table.Columns)
                    columns.Add(new SyncSchemaColumn(column));
                return columns;
            }
        }

        /// <summary>
        /// Adds a column of that name and .NET type.
        /// </summary>
        public SyncSchemaColumn AddColumn(string columnName, Type dataType)
        {
            return new SyncSchemaColumn(table.Columns.Add(columnName, dataType));
        }
    }

    /// <summary>
    /// A column of a SyncSchemaTable; the SQL Server type, size and flags are kept in the column's
    /// extended properties.
    /// </summary>
    public class SyncSchemaColumn
    {
        private DataColumn column;

        internal SyncSchemaColumn(DataColumn column)
        {
            this.column = column;
        }

        public string ColumnName
        {
            get { return column.ColumnName; }
        }

        public Type DataType
        {
            get { return column.DataType; }
        }

        public bool AllowNull
        {
            get { return column.AllowDBNull; }
            set { column.AllowDBNull = value; }
        }

        public bool AutoIncrement
        {
            get { return column.AutoIncrement; }
            set { column.AutoIncrement = value; }
        }

        /// <summary>
        /// The SQL Server type name, such as nvarchar.
        /// </summary>
        public string ProviderDataType
        {
            get { return Get("ProviderDataType"); }
            set { column.ExtendedProperties["ProviderDataType"] = value; }
        }

        /// <summary>
        /// The size in characters or bytes, -1 for max; 0 when the type has none.
        /// </summary>
        public int MaxLength
        {
            get { return int.Parse(Get("MaxLength") ?? "0"); }
            set { column.ExtendedProperties["MaxLength"] = value.ToString(); }
        }

        public int NumericPrecision
        {
            get { return int.Parse(Get("NumericPrecision") ?? "0"); }
            set { column.ExtendedProperties["NumericPrecision"] = value.ToString(); }
        }

        public int NumericScale
        {
            get { return int.Parse(Get("NumericScale") ?? "0"); }
            set { column.ExtendedProperties["NumericScale"] = value.ToString(); }
        }

        /// <summary>
        /// True when the column is the table's row guid column.
        /// </summary>
        public bool RowGuid
        {
            get { return Get("RowGuid") == bool.TrueString; }
            set { column.ExtendedProperties["RowGuid"] = value.ToString(); }
        }

        private string Get(string name)
        {
            return column.ExtendedProperties.ContainsKey(name) ? Convert.ToString(column.ExtendedProperties[name]) : null;
        }
    }

    /// <summary>
    /// Raised when a row could not be applied: its command failed or changed no row.
    /// </summary>
    public class ApplyChangeFailedEventArgs : EventArgs
    {
        public ApplyChangeFailedEventArgs(SyncTableMetadata tableMetadata, Exception error)
        {
            TableMetadata = tableMetadata;
            Error = error;
            Action = ApplyAction.Continue;
        }

        public SyncTableMetadata TableMetadata { get; private set; }
        public Exception Error { get; private set; }

        /// <summary>
        /// Set by a handler to retry the row, or to retry it with @sync_force_write = 1.
        /// </summary>
        public ApplyAction Action { get; set; }
    }

    /// <summary>
    /// Raised before a provider applies a DataSet of changes.
    /// </summary>
    public class ApplyingChangesEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised after a provider applied the changes of one table.
    /// </summary>
    public class SyncProgressEventArgs : EventArgs
    {
        public SyncProgressEventArgs(SyncTableMetadata tableMetadata, int changesApplied, int changesFailed)
        {
            TableMetadata = tableMetadata;
            ChangesApplied = changesApplied;
            ChangesFailed = changesFailed;
        }

        public SyncTableMetadata TableMetadata { get; private set; }
        public int ChangesApplied { get; private set; }
        public int ChangesFailed { get; private set; }
    }

    /// <summary>
    /// The base of client and server providers.
    /// </summary>
    public abstract class SyncProvider : IDisposable
    {
        public virtual void Dispose() { }
    }

    /// <summary>
    /// The server side of a sync, local or behind a web service.
    /// </summary>
    public abstract class ServerSyncProvider : SyncProvider
    {
        public abstract SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession);
        public abstract SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession);
        public abstract SyncSchema GetSchema(Collection<string> tableNames, SyncSession syncSession);
        public abstract SyncServerInfo GetServerInfo(SyncSession syncSession);
    }

    /// <summary>
    /// The client side of a sync: it keeps the anchors of each table and creates the tables it has
    /// never synchronized.
    /// </summary>
    public abstract class ClientSyncProvider : SyncProvider
    {
        public abstract Guid ClientId { get; set; }

        /// <summary>
        /// The anchor of the last download, or null when the table has never been synchronized.
        /// </summary>
        public abstract SyncAnchor GetTableReceivedAnchor(string tableName);
        public abstract SyncAnchor GetTableSentAnchor(string tableName);
        public abstract void SetTableReceivedAnchor(string tableName, SyncAnchor anchor);
        public abstract void SetTableSentAnchor(string tableName, SyncAnchor anchor);

        /// <summary>
        /// Creates the table from the schema as its CreationOption says, and marks it synchronized.
        /// </summary>
        public abstract void CreateSchema(SyncTable syncTable, SyncSchema syncSchema);

        /// <summary>
        /// Selects the local changes since each table's last sent anchor.
        /// </summary>
        public abstract SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession);

        /// <summary>
        /// Applies downloaded changes, marking them with the group's NewAnchor.
        /// </summary>
        public abstract SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession);
    }
}
