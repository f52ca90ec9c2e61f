using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Data.SqlClient;
using ZenroLin.Shared.Exceptions;
using System.Data;

namespace ZenroLin.Win.Services.Sync
{
    /// <summary>
    /// Сохранение DataSet в SQL Provider
    /// </summary>
    public class DataSetPersist
    {
        /// <summary>
        /// Получить тип параметров запроса по типу столбца
        /// </summary>
        /// <param name="system_type_id">system_type_id</param>
        /// <returns>Тип соответствующий типу столбца</returns>
        internal static SqlDbType GetSqlDbType(int system_type_id)
        {
            switch (system_type_id)
            {
                // Maps sys.types.system_type_id to the ADO.NET parameter type. Any id not listed
                // throws NotSupportedException, which the catch in Save logs and passes on.
                case 34: return SqlDbType.Image;
                case 35: return SqlDbType.Text;
                case 36: return SqlDbType.UniqueIdentifier;
                case 40: return SqlDbType.Date;
                case 41: return SqlDbType.Time;
                case 42: return SqlDbType.DateTime2;
                case 43: return SqlDbType.DateTimeOffset;
                case 48: return SqlDbType.TinyInt;
                case 52: return SqlDbType.SmallInt;
                case 56: return SqlDbType.Int;
                case 58: return SqlDbType.SmallDateTime;
                case 59: return SqlDbType.Real;
                case 60: return SqlDbType.Money;
                case 61: return SqlDbType.DateTime;
                case 62: return SqlDbType.Float;
                case 98: return SqlDbType.Variant;
                case 99: return SqlDbType.NText;
                case 104: return SqlDbType.Bit;
                // Both decimal and numeric map to Decimal.
                case 106: return SqlDbType.Decimal;
                case 108: return SqlDbType.Decimal;
                case 122: return SqlDbType.SmallMoney;
                case 127: return SqlDbType.BigInt;
                case 165: return SqlDbType.VarBinary;
                case 167: return SqlDbType.VarChar;
                case 173: return SqlDbType.Binary;
                case 175: return SqlDbType.Char;
                case 189: return SqlDbType.Timestamp;
                case 231: return SqlDbType.NVarChar;
                case 239: return SqlDbType.NChar;
                case 241: return SqlDbType.Xml;
                default: throw new NotSupportedException(string.Format("sys.types = {0} not supported", system_type_id));
            }
        }

        /// <summary>
        /// Экранировать имя таблицы
        /// </summary>
        /// <param name="name">Имя таблицы</param>
        /// <returns>Имя в квадратных скобках</returns>
        internal static string QuoteIdentifier(string name)
        {
            // Doubles each closing bracket so the name stays a single bracketed identifier. A null
            // name becomes [].
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Сохранить данные сейта в соединение
        /// </summary>
        /// <param name="data"></param>
        /// <param name="connection"></param>
        public static void Save(DataSet data, SqlConnection connection)
        {
            Dictionary<DataTable, SqlDataAdapter> adapters = new Dictionary<DataTable, SqlDataAdapter>();
            foreach (DataTable table in data.Tables)
            {
                // WHERE 1 = 2 returns the table schema but no rows.
                SqlDataAdapter adapter = new SqlDataAdapter(string.Format("SELECT * FROM {0} WHERE 1 = 2", QuoteIdentifier(table.TableName)), connection);
                adapter.InsertCommand = new SqlCommand();
                adapter.UpdateCommand = new SqlCommand();
                adapter.DeleteCommand = new SqlCommand();

                adapter.InsertCommand.Connection = adapter.UpdateCommand.Connection = adapter.DeleteCommand.Connection = connection;
                List<string> pkcolumns = new List<string>();
                using (SqlCommand command = new SqlCommand())
                {
                    try
                    {
                        // The connection must be closed when Save is called; Open throws
                        // otherwise. Any failure here is logged and passed on, before any row is
                        // written.
                        connection.Open();
                        command.Connection = connection;
                        command.CommandText = "usp_GetTableColumns";
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add(new SqlParameter("TableName", table.TableName));
                        StringBuilder sbDelete = new StringBuilder(" WHERE ");
                        StringBuilder sbInsert = new StringBuilder();
                        StringBuilder sbInsertValues = new StringBuilder();
                        StringBuilder sbUpdate = new StringBuilder();
                        StringBuilder sbDeleteCommand = new StringBuilder();
                        sbInsert.AppendFormat("INSERT {0} (", QuoteIdentifier(table.TableName));
                        sbInsertValues.Append(") VALUES (");
                        sbUpdate.AppendFormat("UPDATE {0} SET ", QuoteIdentifier(table.TableName));
                        sbDeleteCommand.AppendFormat("DELETE FROM {0}", QuoteIdentifier(table.TableName));
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string column_name = Convert.ToString(reader["name"]);
                                bool is_pk = Convert.ToBoolean(reader["is_primary_key"]);
                                SqlDbType sqlDbType = GetSqlDbType(Convert.ToInt32(reader["system_type_id"]));
                                // Column names go into the SQL in brackets. A column name need not
                                // be a valid parameter name, so parameters are numbered and find
                                // their column through SourceColumn.
                                string column = QuoteIdentifier(column_name);
                                string parameter_name = "@p" + adapter.InsertCommand.Parameters.Count;
                                if (is_pk)
                                {
                                    pkcolumns.Add(column_name);
                                    adapter.DeleteCommand.Parameters.Add(parameter_name, sqlDbType).SourceColumn = column_name;
                                    sbDelete.AppendFormat("{0} = {1} AND ", column, parameter_name);
                                }
                                else
                                {
                                    sbUpdate.AppendFormat("{0} = {1}, ", column, parameter_name);
                                }
                                sbInsert.AppendFormat("{0}, ", column);
                                sbInsertValues.AppendFormat("{0}, ", parameter_name);
                                adapter.InsertCommand.Parameters.Add(parameter_name, sqlDbType).SourceColumn = column_name;
                                // The update command gets a parameter for every column, key or
                                // not, because the SET list and the WHERE clause together
                                // reference them all. Key columns are only in the WHERE clause,
                                // which finds the row by its original key.
                                SqlParameter updateParameter = adapter.UpdateCommand.Parameters.Add(parameter_name, sqlDbType);
                                updateParameter.SourceColumn = column_name;
                                updateParameter.SourceVersion = is_pk ? DataRowVersion.Original : DataRowVersion.Current;
                            }
                            // Strips the trailing separator left by the loop. If the procedure
                            // returns no rows (no such table), the statements come out invalid
                            // and their errors are logged when they run.
                            sbInsertValues.Remove(sbInsertValues.Length - ", ".Length, ", ".Length);
                            sbInsert.Remove(sbInsert.Length - ", ".Length, ", ".Length).Append(sbInsertValues);
                            sbUpdate.Remove(sbUpdate.Length - ", ".Length, ", ".Length);
                            // With no primary key columns, " WHERE " is only 7 characters, so
                            // removing the 5-character " AND " leaves " WH". The statement is then
                            // invalid and its errors are logged at execute time.
                            sbDelete.Remove(sbDelete.Length - " AND ".Length, " AND ".Length);
                            adapter.InsertCommand.CommandText = sbInsert.Append(")").ToString();
                            // The update reuses the key filter, so key columns appear only in the
                            // WHERE clause and are never assigned. For key Id and column Name the
                            // result is "UPDATE [T] SET [Name] = @p1 WHERE [Id] = @p0".
                            adapter.UpdateCommand.CommandText = sbUpdate.Append(sbDelete).ToString();
                            adapter.DeleteCommand.CommandText = sbDeleteCommand.Append(sbDelete).ToString();
                        }

                    }
                    catch (Exception ex)
                    {
                        // Errors go to the event log and to the caller; nothing is saved.
                        SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
                        throw;
                    }
                    finally
                    {
                        connection.Close();
                    }

                    if (pkcolumns.Count > 0)
                    {
                        // The key columns together become the table's primary key. A unique
                        // constraint already on them (from a relation, or the DataSet's own
                        // schema, or an earlier call) is reused rather than added again.
                        table.PrimaryKey = pkcolumns.ConvertAll(column => table.Columns[column]).ToArray();
                    }
                }
                adapters.Add(table, adapter);
            }
            Save(data, adapters);
        }

        /// <summary>
        /// Сохранить данные сейта в соединение
        /// </summary>
        /// <param name="data"></param>
        /// <param name="adapters"></param>
        static void Save(DataSet data, Dictionary<DataTable, SqlDataAdapter> adapters)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (adapters == null)
            {
                throw new ArgumentNullException("adapters");
            }

            Dictionary<DataTable, bool> processedTables = new Dictionary<DataTable, bool>();
            List<DataTable> tables = new List<DataTable>();
            // Repeatedly takes a table whose parents are all already picked, so the list ends up
            // parents-first. A table in a parent cycle is never picked and is not saved.
            while (true)
            {
                DataTable table = GetRootTable(data, processedTables);
                if (table == null)
                {
                    break;
                }
                tables.Add(table);
            }
            // Deletes go in reverse order, children before parents, so a parent row is never
            // removed while child rows still reference it.
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                Update(adapters, tables[i], DataViewRowState.Deleted);
            }
            // Inserts and then updates go table by table, parents-first, so a new or changed row
            // finds its new or changed parent row already present.
            for (int i = 0; i < tables.Count; i++)
            {
                Update(adapters, tables[i], DataViewRowState.Added);
                Update(adapters, tables[i], DataViewRowState.ModifiedCurrent);
            }
        }

        private static void ExecuteNonQuery(SqlCommand command, DataRow[] rows, DataRowVersion version)
        {
            try
            {
                // A failing row is logged, and the rows after it are still written.
                command.Connection.Open();
                foreach (DataRow row in rows)
                {
                    try
                    {
                        foreach (SqlParameter parameter in command.Parameters)
                        {
                            // Deleted rows are only readable in their Original version, so deletes
                            // pass DataRowVersion.Original; so do the update's key parameters. Each
                            // source column must match a DataTable column name, or the indexer throws.
                            parameter.Value = row[parameter.SourceColumn, parameter.SourceVersion == DataRowVersion.Original ? DataRowVersion.Original : version];
                        }
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }
            finally
            {
                command.Connection.Close();
            }
        }


        /// <summary>
        /// Update row
        /// </summary>
        /// <param name="adapters"></param>
        /// <param name="table"></param>
        /// <param name="state"></param>
        private static void Update(Dictionary<DataTable, SqlDataAdapter> adapters, DataTable table, DataViewRowState state)
        {
            SqlDataAdapter adapter = null;
            // Tables without an adapter are skipped.
            if (adapters.ContainsKey(table))
            {
                adapter = adapters[table];
            }
            if (adapter != null)
            {
                // An empty filter and sort select every row in the given state. ModifiedCurrent
                // returns the current values of changed rows.
                DataRow[] rows = table.Select(string.Empty, string.Empty, state);
                if (rows.Length > 0)
                {
                    if (state == DataViewRowState.Deleted)
                    {
                        ExecuteNonQuery(adapter.DeleteCommand, rows, DataRowVersion.Original);
                    }
                    else if (state == DataViewRowState.ModifiedCurrent)
                    {
                        ExecuteNonQuery(adapter.UpdateCommand, rows, DataRowVersion.Current);
                    }
                    else if (state == DataViewRowState.Added)
                    {
                        ExecuteNonQuery(adapter.InsertCommand, rows, DataRowVersion.Current);
                    }
                }
            }
        }

        /// <summary>
        /// Get a parent table
        /// </summary>
        /// <param name="data">Dataset</param>
        /// <param name="processedTables">Processed tables</param>
        /// <returns></returns>
        private static DataTable GetRootTable(DataSet data, Dictionary<DataTable, bool> processedTables)
        {
            foreach (DataTable table in data.Tables)
            {
                if (!processedTables.ContainsKey(table) && IsRootTable(table, processedTables))
                {
                    // The dictionary acts as a visited set; its bool value is never read.
                    processedTables.Add(table, false);
                    return table;
                }
            }
            return null;
        }

        /// <summary>
        /// Is it a parent table
        /// </summary>
        /// <param name="table">Data table</param>
        /// <param name="processedTables">Processed tables</param>
        /// <returns>Parent table</returns>
        private static bool IsRootTable(DataTable table, Dictionary<DataTable, bool> processedTables)
        {
            foreach (DataRelation relation in table.ParentRelations)
            {
                DataTable parentTable = relation.ParentTable;
                // A relation from a table to itself does not block it, so self-referencing tables
                // can still be ordered.
                if (parentTable != table && !processedTables.ContainsKey(parentTable))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
