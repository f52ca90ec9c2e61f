/*
 * Drives the sync service and its web service client. One test starts the service and checks that
 * it syncs Customer and Product between a local database and a server database reached through the
 * server on ServerPort. Other tests use a local HTTP endpoint that faults every call, to check
 * retries, logging, fault pass-through and the removal of deleted rows before upload. A last test
 * checks a sync held back by PauseSync. StartableSyncService calls the service's OnStart and
 * OnStop directly, and Eventually polls, because the service syncs in the background.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using Microsoft.Synchronization.Data;
using Xunit;
using ZenroLin.Win.Services.Sync;
using ZenroLinServer;

namespace ZenroLin.Sync.Tests
{
    [Collection("stand-ins")]
    public class SyncServiceTests
    {
        private readonly StandIns standIns;

        public SyncServiceTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        /// <summary>
        /// Runs the service's start, which the service manager calls.
        /// </summary>
        private class StartableSyncService : SyncService
        {
            public void Start()
            {
                OnStart(new string[0]);
            }

            public new void Stop()
            {
                OnStop();
            }
        }

        private static bool Eventually(Func<bool> condition)
        {
            // Polls every 100 ms for at most 150 tries, about 15 seconds, then checks once more so
            // the result reflects the state at the end.
            for (int i = 0; i < 150 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        [Fact]
        public void TheServiceSyncsTheConfiguredTablesOnEachTick()
        {
            string server = standIns.Database("sql/ZenroLin.sql", "stubs/ZenroLinServer/ZenroLinServer.sql");
            string local = StandIns.ConnectionString("ServiceLocal");
            standIns.Sql.RunScript("ServiceLocal", Path.Combine(StandIns.Root, "sql/ZenroLin.sql"));
            using (ZenroLinServerStandIn zenroLin = new ZenroLinServerStandIn())
            {
                zenroLin.Start(StandIns.ServerPort, server, Path.Combine(standIns.Folder, "exceptions.log"));
                StartableSyncService service = new StartableSyncService();
                service.Start();
                try
                {
                    // The first sync creates Product and Customer locally and fills them with
                    // three rows each, and Customer's ID column is created as a ROWGUIDCOL.
                    Assert.True(Eventually(() => StandIns.Query(local, "SELECT COUNT(*) FROM sys.tables WHERE name = 'Product'").Rows[0][0].Equals(1)
                        && StandIns.Rows(local, "SELECT Code FROM Product").Length == 3));
                    Assert.Equal(3, StandIns.Rows(local, "SELECT Name FROM Customer").Length);
                    Assert.Equal(new[] { "ID|True" }, StandIns.Rows(local, "SELECT name, is_rowguidcol FROM sys.columns WHERE object_id = OBJECT_ID('Customer') AND is_rowguidcol = 1"));

                    // A local insert and a local delete with its tombstone row, together with a
                    // server price change, test both directions on a later sync.
                    StandIns.Execute(local, "INSERT INTO Customer (ID, Name, City, CreatedDate) VALUES ('6f1c2a10-0009-4a5b-9c3d-000000000009', N'Local Ltd', N'Here', GETUTCDATE()) "
                        + "DELETE FROM Customer WHERE ID = '6f1c2a10-0001-4a5b-9c3d-000000000001' "
                        + "INSERT INTO sys_ReplicationTombstone (NameOfTable, FirstID, DeletionDate) VALUES ('Customer', '6f1c2a10-0001-4a5b-9c3d-000000000001', GETUTCDATE())");
                    StandIns.Execute(server, "UPDATE Product SET Price = 99.50, LastUpdatedDate = GETUTCDATE() WHERE Code = 2");

                    Assert.True(Eventually(() => StandIns.Rows(server, "SELECT Name FROM Customer WHERE City = N'Here'").Length == 1
                        && StandIns.Rows(local, "SELECT Price FROM Product WHERE Code = 2")[0] == "99.50"));
                    // The local delete of customer 0001 is not carried up: the server still has
                    // that row after the sync, which matches the proxy removing deleted rows
                    // before upload.
                    Assert.Equal(new[] { "Alder Traders" }, StandIns.Rows(server, "SELECT Name FROM Customer WHERE ID = '6f1c2a10-0001-4a5b-9c3d-000000000001'"));
                }
                finally
                {
                    // Stopping the service and ServiceSyncAgent.Reset run even when an assertion
                    // fails.
                    service.Stop();
                    ServiceSyncAgent.Reset();
                }
            }
        }

        /// <summary>
        /// A SOAP endpoint that records each request and answers each with the same fault.
        /// </summary>
        private sealed class FaultingEndpoint : IDisposable
        {
            public const string Url = "http://127.0.0.1:18732/Sync/Data.asmx";
            /// <summary>
            /// The listener thread adds each request body under a lock on this list.
            /// </summary>
            public readonly List<string> Requests = new List<string>();
            private readonly HttpListener listener = new HttpListener();

            public FaultingEndpoint(string faultCode, string detail)
            {
                listener.Prefixes.Add("http://127.0.0.1:18732/");
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        // Serves one request at a time until Close makes GetContext throw, which
                        // ends the thread through the empty catch.
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            using (StreamReader reader = new StreamReader(context.Request.InputStream))
                                lock (Requests)
                                    Requests.Add(reader.ReadToEnd());
                            // The fault code and the detail are inserted as raw XML. The z prefix
                            // is declared on faultcode, so a code such as z:ZenroLinServices
                            // resolves to a qualified name.
                            byte[] fault = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"
                                + "<soap:Body><soap:Fault><faultcode xmlns:z=\"http://zenrolin.example/\">" + faultCode + "</faultcode><faultstring>refused</faultstring>"
                                + "<detail>" + detail + "</detail></soap:Fault></soap:Body></soap:Envelope>");
                            // A 500 status carrying a SOAP fault body is what the .NET SOAP client
                            // turns into a SoapException.
                            context.Response.StatusCode = 500;
                            context.Response.ContentType = "text/xml; charset=utf-8";
                            context.Response.OutputStream.Write(fault, 0, fault.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        private static ServerSyncProviderProxy Proxy()
        {
            if (SyncService.Current == null)
                new SyncService();
            // The web service client aimed at the endpoint is wrapped in ServerSyncProviderProxy,
            // whose retries and logging the tests observe.
            return new ServerSyncProviderProxy(new ConfiguredSyncWebServiceProxy(FaultingEndpoint.Url));
        }

        private static SyncGroupMetadata Group()
        {
            SyncGroupMetadata metadata = new SyncGroupMetadata { GroupName = "g" };
            metadata.TablesMetadata.Add(new SyncTableMetadata { TableName = "Customer" });
            return metadata;
        }

        [Fact]
        public void AFailedCallIsSentTwiceThenLoggedAndPassedOn()
        {
            using (FaultingEndpoint endpoint = new FaultingEndpoint("soap:Server", "broken"))
            {
                int logged = StandIns.Entries().Length;

                Assert.Throws<SoapException>(() => Proxy().ApplyChanges(Group(), new DataSet(), new SyncSession()));
                Assert.Throws<SoapException>(() => Proxy().GetChanges(Group(), new SyncSession()));
                Assert.Throws<SoapException>(() => Proxy().GetSchema(new Collection<string> { "Customer" }, new SyncSession()));
                SyncServerInfo info = Proxy().GetServerInfo(new SyncSession());

                Assert.Null(info);
                // Four calls, each sent twice, give 8 requests. Each call logs one SoapException
                // error, 4 in all, and GetServerInfo returns null where the other three calls
                // rethrow.
                Assert.Equal(8, endpoint.Requests.Count);
                Assert.Equal(4, StandIns.Errors(logged).Count(m => m.Contains("SoapException") && m.Contains("refused")));
            }
        }

        [Fact]
        public void ChangeTrackingCleanedUpIsPassedOn()
        {
            using (new FaultingEndpoint("z:ZenroLinServices", "ChangeTrackingCleanedUp"))
            {
                // The caller receives the fault as a SoapException whose code has the local name
                // ZenroLinServices.
                SoapException fault = Assert.Throws<SoapException>(() => Proxy().GetChanges(Group(), new SyncSession()));
                Assert.Equal("ZenroLinServices", fault.Code.Name);
            }
        }

        [Fact]
        public void DeletedRowsAreStrippedBeforeUpload()
        {
            DataSet changes = new DataSet();
            DataTable table = changes.Tables.Add("Customer");
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add("Deleted one");
            table.Rows.Add("Deleted two");
            table.AcceptChanges();
            // The DataSet has two Deleted rows and one Added row. ApplyChanges removes the deleted
            // rows from the caller's own DataSet before sending, so every request body holds Added
            // and neither Deleted value.
            table.Rows[0].Delete();
            table.Rows[1].Delete();
            table.Rows.Add("Added");
            using (FaultingEndpoint endpoint = new FaultingEndpoint("soap:Server", "broken"))
            {
                Assert.Throws<SoapException>(() => Proxy().ApplyChanges(Group(), changes, new SyncSession()));

                Assert.Equal(new[] { "Added" }, table.Rows.Cast<DataRow>().Select(r => r["Name"]));
                Assert.All(endpoint.Requests, r => Assert.Contains("Added", r));
                Assert.All(endpoint.Requests, r => Assert.DoesNotContain("Deleted", r));
            }
        }

        [Fact]
        public void ATickWhilePausedWaitsUntilContinued()
        {
            if (SyncService.Current == null)
                new SyncService();
            // PauseSync set before the sync makes Synchronize wait. Join(500) timing out while
            // IsSyncing is true shows it waiting inside the sync, and clearing PauseSync lets it
            // finish within five seconds.
            ServiceSyncAgent agent = new ServiceSyncAgent { PauseSync = true };
            Thread tick = new Thread(() => agent.Synchronize());
            tick.Start();

            Assert.False(tick.Join(500));
            Assert.True(agent.IsSyncing);
            agent.PauseSync = false;
            Assert.True(tick.Join(5000));
            Assert.False(agent.IsSyncing);
        }
    }
}
