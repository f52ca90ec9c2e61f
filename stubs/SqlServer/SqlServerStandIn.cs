// Part of a stand-in for SQL Server, used because no SQL Server runs on these machines; it is not a
// real SQL Server. SqlServerStandIn.cs: the listener, the in-process API for tests, and the command
// line: SqlServer.exe --port 14330 --data <folder> [--script <database>=<file.sql>]...
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStub
{
    /// <summary>
    /// A stand-in for SQL Server: a TDS server on 127.0.0.1 that keeps each database (the login's
    /// database, names case-insensitive) in the SQLite file &lt;DataFolder&gt;/&lt;name&gt;.db.
    /// </summary>
    public sealed class SqlServerStandIn : IDisposable
    {
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;

        /// <summary>Gets or sets the folder of the database files; <see cref="Start"/> sets it too.</summary>
        public string DataFolder { get; set; }

        /// <summary>Gets the port listened on (the one chosen when started on port 0).</summary>
        public int Port { get; private set; }

        /// <summary>Starts listening on 127.0.0.1 and returns; connections are served on their own threads.</summary>
        /// <param name="port">The TCP port, or 0 for a free one (see <see cref="Port"/>).</param>
        /// <param name="dataFolder">The folder of the database files, created when missing.</param>
        public void Start(int port, string dataFolder)
        {
            Directory.CreateDirectory(DataFolder = dataFolder);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>Runs a .sql file in a database (created on first use), in batches split at lines that are just GO.</summary>
        /// <param name="database">The database name.</param>
        /// <param name="path">The script file.</param>
        /// <exception cref="InvalidOperationException">A batch failed; the message says which and why.</exception>
        public void RunScript(string database, string path)
        {
            Directory.CreateDirectory(DataFolder);
            using (Session session = new Session(DataFolder, database))
            {
                foreach (string batch in Regex.Split(File.ReadAllText(path), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    try
                    {
                        session.Batch(batch, null, new Discard());
                    }
                    catch (Exception e)
                    {
                        throw new InvalidOperationException(path + ": " + SqlError.From(e).Message + "\n" + batch.Trim(), e);
                    }
                }
            }
        }

        /// <summary>Stops listening and closes every connection.</summary>
        public void Stop()
        {
            listener?.Stop();
            lock (clients)
            {
                clients.ForEach(c => c.Close());
                clients.Clear();
            }
        }

        /// <summary>Same as <see cref="Stop"/>.</summary>
        public void Dispose() => Stop();

        /// <summary>The command line: --port n --data folder [--script database=file.sql]...</summary>
        /// <param name="args">The arguments.</param>
        /// <returns>1 when a script fails, 2 for wrong arguments; otherwise it serves until killed.</returns>
        public static int Main(string[] args)
        {
            SqlServerStandIn server = new SqlServerStandIn();
            int port = 14330;
            List<string> scripts = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--data")
                    server.DataFolder = args[i + 1];
                else if (args[i] == "--script" && args[i + 1].Contains("="))
                    scripts.Add(args[i + 1]);
                else
                    args = new string[1];
            }
            if (server.DataFolder == null || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: SqlServer.exe --port <port> --data <folder> [--script <database>=<file.sql>]...");
                return 2;
            }
            try
            {
                foreach (string s in scripts)
                    server.RunScript(s.Substring(0, s.IndexOf('=')), s.Substring(s.IndexOf('=') + 1));
                server.Start(port, server.DataFolder);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine("listening on 127.0.0.1:" + server.Port);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                client.NoDelay = true;
                lock (clients)
                    clients.Add(client);
                new Thread(() =>
                {
                    new TdsConnection(client.GetStream(), DataFolder).Run();
                    lock (clients)
                        clients.Remove(client);
                    client.Close();
                }) { IsBackground = true }.Start();
            }
        }

        sealed class Discard : IResults
        {
            public void Rows(ResultSet rs)
            {
            }

            public void Done(long count)
            {
            }
        }
    }
}
