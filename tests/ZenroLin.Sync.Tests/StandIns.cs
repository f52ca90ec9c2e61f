/*
 * Starts one database server process on a fixed port, with its data folder under a temp folder
 * unique to the fixture. It points the Mono event log at that folder and offers the helpers the
 * tests share: new databases built from repository scripts, connection strings, queries flattened
 * to text, and error messages from the event log. xUnit creates the fixture once for the
 * collection and disposes it at the end, which stops the server.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SqlServerStub;
using Xunit;

namespace ZenroLin.Sync.Tests
{
    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns> { }

    /// <summary>
    /// The SQL Server stand-in on the port of the tests' App.config, a fresh data folder, and the
    /// service's event log in that folder.
    /// </summary>
    public class StandIns : IDisposable
    {
        public const int SqlPort = 14331;
        public const int ServerPort = 18731;
        /// <summary>
        /// The counter is shared by all fixtures, so each Database call gets a new name such as
        /// Test1 or Test2; Interlocked keeps concurrent calls from sharing a number.
        /// </summary>
        private static int databases;

        /// <summary>
        /// A new GUID for each fixture gives each run its data and its log in a folder of its own.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "zenrolin-tests-" + Guid.NewGuid().ToString("N"));
        public readonly SqlServerStandIn Sql = new SqlServerStandIn();

        public StandIns()
        {
            // Set before anything opens the event log, so that Mono keeps entries as local files
            // in this folder, which Entries then reads back.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Folder, "eventlog"));
            Sql.Start(SqlPort, Path.Combine(Folder, "data"));
        }

        /// <summary>
        /// A new database made by the scripts (paths from the repository's root).
        /// </summary>
        public string Database(params string[] scripts)
        {
            string name = "Test" + System.Threading.Interlocked.Increment(ref databases);
            foreach (string script in scripts)
                Sql.RunScript(name, Path.Combine(Root, script));
            return ConnectionString(name);
        }

        public static string ConnectionString(string database)
        {
            return string.Format("Data Source=127.0.0.1,{0};Initial Catalog={1};User ID=sa;Password=sa", SqlPort, database);
        }

        public static string Root
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the output folder until ZenroLin.Sync.slnx is found. TrimEnd
                // removes a trailing separator so that GetDirectoryName moves up one level instead
                // of returning the same folder.
                while (!File.Exists(Path.Combine(folder, "ZenroLin.Sync.slnx")))
                    folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
                return folder;
            }
        }

        public static DataTable Query(string connectionString, string text)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(text, connectionString))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public static void Execute(string connectionString, string text)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(text, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The rows of one column, in order, as text.
        /// </summary>
        public static string[] Rows(string connectionString, string text)
        {
            // Every column of a row is joined with | and DBNull is written as NULL, so a row reads
            // like 2|Child A|1.
            return Query(connectionString, text).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is DBNull ? "NULL" : Convert.ToString(v)))).ToArray();
        }

        /// <summary>
        /// The messages of the error entries written to the event log since count entries.
        /// </summary>
        public static string[] Errors(int count)
        {
            // Skip(count) drops the entries that existed before the count was taken, and Where
            // drops warning and information entries.
            return Entries().Skip(count).Where(e => e.EntryType == EventLogEntryType.Error).Select(e => e.Message).ToArray();
        }

        public static EventLogEntry[] Entries()
        {
            return new EventLog("Application").Entries.Cast<EventLogEntry>().ToArray();
        }

        public void Dispose()
        {
            Sql.Stop();
        }
    }
}
