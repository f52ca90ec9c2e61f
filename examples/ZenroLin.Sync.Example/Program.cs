/*
 * Console tool that passes its first argument to one of three jobs and reports the result through
 * the exit code. The code is 0 when the job ran, 2 for a missing or unknown command, and 1 for any
 * exception. The sync jobs end by calling Print, which opens a fresh connection for each statement
 * and writes either the statement's rows or its affected-row count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml.Serialization;
using Lanvolix.BelriNex;
using Microsoft.Synchronization.Data;
using ZenroLin.Win.Services.Sync;

namespace ZenroLin.Sync.Example
{
    /// <summary>
    /// Runs the library's jobs by hand:
    ///   persist FILE CONNECTION   saves a DataSet file (XmlSerializer form: schema and row states)
    ///                             with DataSetPersist.Save, then prints its tables;
    ///   items SERVER CLIENT       syncs table Item with ItemSyncAgentSample, printing the events and
    ///                             both Item tables;
    ///   sql CONNECTION STATEMENT  runs one SQL statement and prints what it returns.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            try
            {
                // No arguments give the empty string, which matches no case, so the usage text is
                // printed and the code is 2. Too few arguments for a known command, such as "sql"
                // with only a connection string, throw IndexOutOfRangeException on args[2], which
                // the catch below turns into exit code 1.
                switch (args.Length == 0 ? "" : args[0])
                {
                    case "persist":
                        Persist(args[1], args[2]);
                        return 0;
                    case "items":
                        Items(args[1], args[2]);
                        return 0;
                    case "sql":
                        Print(args[1], args[2]);
                        return 0;
                }
                Console.Error.WriteLine("usage: persist FILE CONNECTION | items SERVER CLIENT | sql CONNECTION STATEMENT");
                return 2;
            }
            catch (Exception ex)
            {
                // Only the exception's type name and message reach standard error. The stack trace
                // and any inner exceptions are not written.
                Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
                return 1;
            }
        }

        private static void Persist(string file, string connectionString)
        {
            // DataSetPersist logs its errors through the service's log.
            new SyncService();
            DataSet data;
            using (StreamReader reader = new StreamReader(file))
                data = (DataSet)new XmlSerializer(typeof(DataSet)).Deserialize(reader);
            // Save gets a connection of its own. Each table is printed afterwards through a
            // separate connection opened by Print.
            DataSetPersist.Save(data, new SqlConnection(connectionString));
            foreach (DataTable table in data.Tables)
            {
                try
                {
                    // The table name is wrapped in brackets. A SqlException for one table, for
                    // example when Save did not create it, is caught here so the remaining tables
                    // are still printed.
                    Print(connectionString, "SELECT * FROM [" + table.TableName + "]");
                }
                catch (SqlException ex)
                {
                    Console.WriteLine("{0}: {1}", table.TableName, ex.Message);
                }
            }
            Console.WriteLine("Errors are in the service's event log.");
        }

        private static void Items(string serverConnectionString, string clientConnectionString)
        {
            ItemSyncAgentSample agent = new ItemSyncAgentSample();
            // The handlers are attached and both connection strings set before Synchronize, so
            // every event raised during the run is written to the console.
            agent.SyncProgress += (sender, e) => Console.WriteLine("SyncProgress: {0} applied {1}, failed {2}", e.TableMetadata.TableName, e.ChangesApplied, e.ChangesFailed);
            agent.ClientApplyChangeFailed += (sender, e) => Console.WriteLine("ClientApplyChangeFailed: {0}: {1}", e.TableMetadata.TableName, e.Error.Message);
            agent.ServerApplyChangeFailed += (sender, e) => Console.WriteLine("ServerApplyChangeFailed: {0}: {1}", e.TableMetadata.TableName, e.Error.Message);
            agent.ServerConnectionString = serverConnectionString;
            agent.ClientConnectionString = clientConnectionString;
            agent.Synchronize();
            Console.WriteLine("Server:");
            // Both Item tables are read back after the sync so the two sides can be compared row
            // by row, ordered by ID.
            Print(serverConnectionString, "SELECT ID, Name, ParentID FROM Item ORDER BY ID");
            Console.WriteLine("Client:");
            Print(clientConnectionString, "SELECT ID, Name, ParentID FROM Item ORDER BY ID");
        }

        private static void Print(string connectionString, string statement)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(statement, connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // A FieldCount of zero means the statement returned no result set. For
                    // example, an UPDATE touching three rows prints "(3 rows affected)". Only the
                    // first result set is printed, because NextResult is never called.
                    if (reader.FieldCount == 0)
                        Console.WriteLine("({0} rows affected)", reader.RecordsAffected);
                    else
                    {
                        Console.WriteLine(statement);
                        string[] names = new string[reader.FieldCount];
                        for (int i = 0; i < names.Length; i++)
                            names[i] = reader.GetName(i);
                        Console.WriteLine("  " + string.Join(" | ", names));
                        // One buffer serves every row, since GetValues overwrites it on each Read.
                        object[] values = new object[reader.FieldCount];
                        while (reader.Read())
                        {
                            reader.GetValues(values);
                            // DBNull is shown as NULL. A row (1, "Root", DBNull) prints as "  1 |
                            // Root | NULL".
                            Console.WriteLine("  " + string.Join(" | ", Array.ConvertAll(values, v => v is DBNull ? "NULL" : Convert.ToString(v))));
                        }
                    }
                }
            }
        }
    }
}
