// Stand-in for Sync Services for ADO.NET (no package registry serves it): the adapter-driven server
// provider. It selects and applies changes through the commands of its SyncAdapters.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;

namespace Microsoft.Synchronization.Data.Server
{
    /// <summary>
    /// The commands that select and apply one table's changes. Parameters are bound by column name,
    /// plus @sync_last_received_anchor, @sync_new_received_anchor, @sync_force_write and the output
    /// @sync_row_count.
    /// </summary>
    [Serializable]
    public class SyncAdapter
    {
        public SyncAdapter() { }

        public string TableName { get; set; }
        public IDbCommand InsertCommand { get; set; }
        public IDbCommand UpdateCommand { get; set; }
        public IDbCommand DeleteCommand { get; set; }
        /// <summary>
        /// Held but never run in this stub. In Sync Services, when an apply command changes no row,
        /// the provider runs this command and SelectConflictDeletedRowsCommand to find the
        /// conflicting row and the kind of conflict.
        /// </summary>
        public IDbCommand SelectConflictUpdatedRowsCommand { get; set; }
        public IDbCommand SelectConflictDeletedRowsCommand { get; set; }
        public IDbCommand SelectIncrementalInsertsCommand { get; set; }
        public IDbCommand SelectIncrementalUpdatesCommand { get; set; }
        public IDbCommand SelectIncrementalDeletesCommand { get; set; }
    }

    /// <summary>
    /// The adapters of a provider, found by table name.
    /// </summary>
    public class SyncAdapterCollection : Collection<SyncAdapter>
    {
        public SyncAdapter this[string tableName]
        {
            get { return this.FirstOrDefault(a => string.Equals(a.TableName, tableName, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    /// <summary>
    /// A server provider over a database connection.
    /// </summary>
    public class DbServerSyncProvider : ServerSyncProvider
    {
        private const string LastAnchorParameter = "sync_last_received_anchor";
        private const string NewAnchorParameter = "sync_new_received_anchor";
        private const string ForceWriteParameter = "sync_force_write";
        private const string RowCountParameter = "sync_row_count";

        private SyncAdapterCollection syncAdapters = new SyncAdapterCollection();

        public DbServerSyncProvider() { }

        public IDbConnection Connection { get; set; }

        public SyncAdapterCollection SyncAdapters
        {
            get { return syncAdapters; }
        }

        /// <summary>
        /// Returns the new anchor in its output parameter @sync_new_received_anchor.
        /// </summary>
        public IDbCommand SelectNewAnchorCommand { get; set; }

        public event EventHandler<ApplyChangeFailedEventArgs> ApplyChangeFailed;
        public event EventHandler<ApplyingChangesEventArgs> ApplyingChanges;
        public event EventHandler<SyncProgressEventArgs> SyncProgress;

        protected virtual void OnApplyingChanges(ApplyingChangesEventArgs value)
        {
            if (ApplyingChanges != null)
                ApplyingChanges(this, value);
        }

        public override SyncServerInfo GetServerInfo(SyncSession syncSession)
        {
            SyncServerInfo info = new SyncServerInfo();
            foreach (SyncAdapter adapter in SyncAdapters)
                info.TableNames.Add(adapter.TableName);
            return info;
        }

        /// <summary>
        /// Each table's schema is that of the base table of its name when one exists, else the
        /// columns of its adapter's SelectIncrementalInsertsCommand.
        /// </summary>
        public override SyncSchema GetSchema(Collection<string> tableNames, SyncSession syncSession)
        {
            return Connected(() =>
            {
                SyncSchema schema = new SyncSchema();
                foreach (string tableName in tableNames)
                {
                    SyncSchemaTable table = schema.Tables.Add(tableName);
                    if (!ReadBaseTableSchema(table))
                        ReadCommandSchema(table, SyncAdapters[tableName].SelectIncrementalInsertsCommand);
                }
                return schema;
            });
        }

        private bool ReadBaseTableSchema(SyncSchemaTable table)
        {
            IDbCommand command = Command("SELECT c.name, t.name AS type_name, c.max_length, c.precision, c.scale, c.is_nullable, c.is_identity, c.is_rowguidcol "
                + "FROM sys.columns c JOIN sys.types t ON t.user_type_id = c.user_type_id WHERE c.object_id = OBJECT_ID(@TableName) ORDER BY c.column_id", table.TableName);
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    string typeName = reader.GetString(1);
                    SyncSchemaColumn column = table.AddColumn(reader.GetString(0), ClrType(typeName));
                    int maxLength = Convert.ToInt32(reader[2]);
                    column.ProviderDataType = typeName;
                    column.MaxLength = maxLength > 0 && typeName.StartsWith("n") ? maxLength / 2 : maxLength;
                    column.NumericPrecision = Convert.ToInt32(reader[3]);
                    column.NumericScale = Convert.ToInt32(reader[4]);
                    column.AllowNull = Convert.ToBoolean(reader[5]);
                    column.AutoIncrement = Convert.ToBoolean(reader[6]);
                    column.RowGuid = Convert.ToBoolean(reader[7]);
                }
            }
            if (table.Columns.Count == 0)
                return false;

            command = Command("SELECT c.name FROM sys.indexes i JOIN sys.index_columns ic ON ic.object_id = i.object_id AND ic.index_id = i.index_id "
                + "JOIN sys.columns c ON c.object_id = ic.object_id AND c.column_id = ic.column_id "
                + "WHERE i.is_primary_key = 1 AND i.object_id = OBJECT_ID(@TableName) ORDER BY ic.key_ordinal", table.TableName);
            List<string> key = new List<string>();
            using (IDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    key.Add(reader.GetString(0));
            table.PrimaryKey = key.ToArray();
            return true;
        }

        private void ReadCommandSchema(SyncSchemaTable table, IDbCommand command)
        {
            object lowest = LowestAnchorValue();
            Bind(command, null, DataRowVersion.Current, lowest, lowest, false);
            using (IDataReader reader = command.ExecuteReader())
            {
                DataTable columns = reader.GetSchemaTable();
                foreach (DataRow row in columns.Rows)
                {
                    SyncSchemaColumn column = table.AddColumn((string)row["ColumnName"], (Type)row["DataType"]);
                    column.ProviderDataType = Convert.ToString(row["DataTypeName"]);
                    column.MaxLength = column.DataType == typeof(string) || column.DataType == typeof(byte[]) ? Convert.ToInt32(row["ColumnSize"]) : 0;
                    column.NumericPrecision = row["NumericPrecision"] is DBNull ? 0 : Convert.ToInt32(row["NumericPrecision"]);
                    column.NumericScale = row["NumericScale"] is DBNull ? 0 : Convert.ToInt32(row["NumericScale"]);
                    column.AllowNull = !(row["AllowDBNull"] is bool) || (bool)row["AllowDBNull"];
                }
            }
        }

        /// <summary>
        /// Selects each table's inserts, updates and deletes in the window from its
        /// LastReceivedAnchor (exclusive) to a new anchor (inclusive).
        /// </summary>
        public override SyncContext GetChanges(SyncGroupMetadata groupMetadata, SyncSession syncSession)
        {
            return Connected(() =>
            {
                object newAnchor = SelectNewAnchor();
                SyncContext context = new SyncContext { DataSet = new DataSet(), NewAnchor = SyncAnchor.FromValue(newAnchor) };
                foreach (SyncTableMetadata tableMetadata in groupMetadata.TablesMetadata)
                {
                    SyncAdapter adapter = SyncAdapters[tableMetadata.TableName];
                    object lastAnchor = AnchorValue(tableMetadata.LastReceivedAnchor);
                    DataTable table = context.DataSet.Tables.Add(tableMetadata.TableName);
                    if (adapter == null)
                        continue;

                    foreach (DataRow row in Select(table, adapter.SelectIncrementalInsertsCommand, lastAnchor, newAnchor))
                        table.Rows.Add(Copy(table, row));
                    foreach (DataRow row in Select(table, adapter.SelectIncrementalUpdatesCommand, lastAnchor, newAnchor))
                    {
                        DataRow updated = table.Rows.Add(Copy(table, row));
                        updated.AcceptChanges();
                        updated.SetModified();
                    }
                    foreach (DataRow row in Select(table, adapter.SelectIncrementalDeletesCommand, lastAnchor, newAnchor))
                    {
                        DataRow deleted = table.Rows.Add(Copy(table, row));
                        deleted.AcceptChanges();
                        deleted.Delete();
                    }
                }
                return context;
            });
        }

        /// <summary>
        /// Applies deletes in reverse table order, then each table's inserts and updates in table
        /// order. A row whose command fails or changes no row raises ApplyChangeFailed.
        /// </summary>
        public override SyncContext ApplyChanges(SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession)
        {
            OnApplyingChanges(new ApplyingChangesEventArgs());
            List<SyncTableMetadata> tables = groupMetadata.TablesMetadata.Where(t => dataSet.Tables.Contains(t.TableName)).ToList();
            int[] applied = new int[tables.Count], failed = new int[tables.Count];
            Connected(() =>
            {
                for (int i = tables.Count - 1; i >= 0; i--)
                    Apply(tables[i], dataSet.Tables[tables[i].TableName], DataRowState.Deleted, ref applied[i], ref failed[i]);
                for (int i = 0; i < tables.Count; i++)
                {
                    Apply(tables[i], dataSet.Tables[tables[i].TableName], DataRowState.Added, ref applied[i], ref failed[i]);
                    Apply(tables[i], dataSet.Tables[tables[i].TableName], DataRowState.Modified, ref applied[i], ref failed[i]);
                }
                return dataSet;
            });
            for (int i = 0; i < tables.Count; i++)
                if (SyncProgress != null)
                    SyncProgress(this, new SyncProgressEventArgs(tables[i], applied[i], failed[i]));
            return new SyncContext { DataSet = dataSet, NewAnchor = groupMetadata.NewAnchor };
        }

        private void Apply(SyncTableMetadata tableMetadata, DataTable table, DataRowState state, ref int applied, ref int failed)
        {
            SyncAdapter adapter = SyncAdapters[tableMetadata.TableName];
            IDbCommand command = adapter == null ? null
                : state == DataRowState.Added ? adapter.InsertCommand
                : state == DataRowState.Modified ? adapter.UpdateCommand
                : adapter.DeleteCommand;
            object lastAnchor = AnchorValue(tableMetadata.LastReceivedAnchor);
            DataRowVersion version = state == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == state).ToList())
            {
                if (command == null)
                    continue;
                bool forceWrite = false;
                for (int attempt = 0; ; attempt++)
                {
                    Exception error = Execute(command, row, version, lastAnchor, forceWrite);
                    if (error == null)
                    {
                        applied++;
                        break;
                    }
                    ApplyChangeFailedEventArgs args = new ApplyChangeFailedEventArgs(tableMetadata, error);
                    if (ApplyChangeFailed != null)
                        ApplyChangeFailed(this, args);
                    // A row is retried once at most, when a handler asks for it.
                    if (attempt > 0 || args.Action == ApplyAction.Continue)
                    {
                        failed++;
                        break;
                    }
                    forceWrite = args.Action == ApplyAction.RetryWithForceWrite;
                }
            }
        }

        /// <summary>
        /// Runs an apply command for one row; returns the error, or null when the row was applied.
        /// </summary>
        private Exception Execute(IDbCommand command, DataRow row, DataRowVersion version, object lastAnchor, bool forceWrite)
        {
            try
            {
                Bind(command, row, version, lastAnchor, null, forceWrite);
                int count = command.ExecuteNonQuery();
                if (command.Parameters.Contains("@" + RowCountParameter))
                    count = Convert.ToInt32(((IDataParameter)command.Parameters["@" + RowCountParameter]).Value);
                if (count == 0)
                    return new DBConcurrencyException(string.Format("The {0} of a row of {1} changed no row: it was changed or deleted on this side since the last sync.",
                        row.RowState == DataRowState.Added ? "insert" : row.RowState == DataRowState.Modified ? "update" : "delete", row.Table.TableName));
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void Bind(IDbCommand command, DataRow row, DataRowVersion version, object lastAnchor, object newAnchor, bool forceWrite)
        {
            command.Connection = Connection;
            foreach (IDataParameter parameter in command.Parameters)
            {
                string name = parameter.ParameterName.TrimStart('@');
                if (name == LastAnchorParameter)
                    parameter.Value = lastAnchor;
                else if (name == NewAnchorParameter)
                    parameter.Value = newAnchor;
                else if (name == ForceWriteParameter)
                    parameter.Value = forceWrite;
                else if (name == RowCountParameter)
                    parameter.Direction = ParameterDirection.Output;
                else if (row != null && row.Table.Columns.Contains(name))
                    parameter.Value = row[name, version];
            }
        }

        /// <summary>
        /// Runs a select command of the window; the first one gives the changes table its columns.
        /// </summary>
        private IEnumerable<DataRow> Select(DataTable table, IDbCommand command, object lastAnchor, object newAnchor)
        {
            if (command == null)
                return new DataRow[0];
            Bind(command, null, DataRowVersion.Current, lastAnchor, newAnchor, false);
            DataTable result = new DataTable();
            using (IDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                    result.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    result.Rows.Add(values);
                }
            }
            foreach (DataColumn column in result.Columns)
                if (!table.Columns.Contains(column.ColumnName))
                    table.Columns.Add(column.ColumnName, column.DataType);
            return result.Rows.Cast<DataRow>();
        }

        /// <summary>
        /// The row's values in the table's columns, each converted to the column's type (a deleted
        /// key read from a tombstone).
        /// </summary>
        private static object[] Copy(DataTable table, DataRow row)
        {
            object[] values = new object[table.Columns.Count];
            for (int i = 0; i < values.Length; i++)
            {
                DataColumn column = table.Columns[i];
                object value = row.Table.Columns.Contains(column.ColumnName) ? row[column.ColumnName] : DBNull.Value;
                if (value is DBNull || value.GetType() == column.DataType)
                    values[i] = value;
                else if (column.DataType == typeof(Guid))
                    values[i] = new Guid(Convert.ToString(value));
                else
                    values[i] = Convert.ChangeType(value, column.DataType, CultureInfo.InvariantCulture);
            }
            return values;
        }

        private object SelectNewAnchor()
        {
            SelectNewAnchorCommand.Connection = Connection;
            SelectNewAnchorCommand.ExecuteNonQuery();
            return ((IDataParameter)SelectNewAnchorCommand.Parameters["@" + NewAnchorParameter]).Value;
        }

        private object AnchorValue(SyncAnchor anchor)
        {
            object value = anchor == null ? null : anchor.ToValue();
            return value ?? LowestAnchorValue();
        }

        /// <summary>
        /// Before the first sync the window starts at the lowest value of the anchor's type that SQL
        /// Server accepts.
        /// </summary>
        private object LowestAnchorValue()
        {
            DbType type = ((IDataParameter)SelectNewAnchorCommand.Parameters["@" + NewAnchorParameter]).DbType;
            return type == DbType.DateTime ? (object)SqlDateTime.MinValue.Value : 0;
        }

        private IDbCommand Command(string text, string tableName)
        {
            IDbCommand command = Connection.CreateCommand();
            command.CommandText = text;
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@TableName";
            parameter.Value = tableName;
            command.Parameters.Add(parameter);
            return command;
        }

        /// <summary>
        /// Runs work with the connection open, opening it for this call when it is closed.
        /// </summary>
        private T Connected<T>(Func<T> work)
        {
            bool wasOpen = Connection.State == ConnectionState.Open;
            if (!wasOpen)
                Connection.Open();
            try
            {
                return work();
            }
            finally
            {
                if (!wasOpen)
                    Connection.Close();
            }
        }

        private static Type ClrType(string typeName)
        {
            switch (typeName)
            {
                case "int": return typeof(int);
                case "bigint": return typeof(long);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "datetime": case "smalldatetime": case "date": case "datetime2": return typeof(DateTime);
                case "uniqueidentifier": return typeof(Guid);
                case "decimal": case "numeric": case "money": case "smallmoney": return typeof(decimal);
                case "float": return typeof(double);
                case "real": return typeof(float);
                case "varbinary": case "binary": case "image": case "timestamp": return typeof(byte[]);
                default: return typeof(string);
            }
        }
    }
}
