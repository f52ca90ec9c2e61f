/*
 * Runs a single process-wide synchronization agent that links a local SQL Server provider to a
 * web-service proxy and syncs the tables listed in configuration. Current creates the agent
 * lazily. When the configured service address differs from the recorded one, Reset disposes the
 * agent and builds a replacement by calling the constructor, Init and SetupSync in that order. The
 * agent instance, the proxy and the recorded address are static state shared under syncLock.
 * IsSyncing keeps Synchronize from running twice at once and makes Dispose wait, and most failures
 * are written to the service's event log rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using ZenroLin.Shared.Exceptions;
using Microsoft.Samples.Synchronization.Data.SqlExpress;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;

namespace ZenroLin.Win.Services.Sync
{
    public class ServiceSyncAgent : SyncAgent {
        #region Static

        private static ConfiguredSyncWebServiceProxy zenroLinServiceData = null;
        public static List<SyncTableConfiguration> syncTables;

        public bool IsSyncing { get; private set; }
        public bool PauseSync { get; set; }
        public int SyncFailedCounter { get; private set; }
        /// <summary>
        /// Holds the address the current agent and proxy were built for; while it is empty, the
        /// change checks in both getters are skipped.
        /// </summary>
        private static string currentServiceUrl;

        public static string ZenroLinSyncDataUrl
        {
            get {
                // Falls back to the built-in address when the setting is missing or empty, and
                // reads the setting on every access.
                return string.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings["ZenroLinSyncDataUrl"])
                    ? @"http://aa.qa.syncserver.example/Sync/Data.asmx"
                    : System.Configuration.ConfigurationSettings.AppSettings["ZenroLinSyncDataUrl"];
            }
        }

        public static Guid ClientId
        {
            get {
                // A missing or empty setting gives the fixed default; a set value that is not a
                // GUID makes the Guid constructor throw.
                return string.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings["ClientId"])
                    ? new Guid("69571346-DB04-42f0-BAD4-29D5F64F0750")
                    : new Guid(System.Configuration.ConfigurationSettings.AppSettings["ClientId"]);
            }
        }

        private static object syncLock = new object();

        private static int WebServiceTimeOutMilliseconds {
            get {
                // A missing setting and a value that int.Parse rejects both give 60000 ms; for
                // example, "30000" gives 30 seconds.
                try {
                    if(ConfigurationManager.AppSettings["WebServiceTimeOutMilliseconds"] != null)
                        return int.Parse(ConfigurationManager.AppSettings["WebServiceTimeOutMilliseconds"]);
                }
                catch {
                    return 60 * 1000; //60 seconds -> 1 minute
                }
                return 60 * 1000; //60 seconds -> 1 minute
            }
        }

        public static ConfiguredSyncWebServiceProxy ZenroLinServiceData {
            get {
                lock(syncLock)
                    if(zenroLinServiceData == null || (!string.IsNullOrEmpty(currentServiceUrl) && currentServiceUrl != ZenroLinSyncDataUrl)) {
                        zenroLinServiceData = new ConfiguredSyncWebServiceProxy(ZenroLinSyncDataUrl);
                        zenroLinServiceData.Timeout = WebServiceTimeOutMilliseconds;
                        currentServiceUrl = zenroLinServiceData.Url;
                    }
                return zenroLinServiceData;
            }
        }

        public static List<SyncTableConfiguration> SyncTables {
            // Loads the list once from the zenrolin.configuration/sync section and caches it in
            // the public syncTables field, so callers can also replace the list.
            get { return syncTables ?? (syncTables = ConfigurationSection<SyncTableConfiguration>.GetConfig("zenrolin.configuration/sync").Items.Values.ToList()); }
        }

        private static ServiceSyncAgent current;
        public static ServiceSyncAgent Current {
            get {
                lock(syncLock)
                    if(current == null) {
                        current = new ServiceSyncAgent();
                        currentServiceUrl = ZenroLinSyncDataUrl;
                    }

                // This check runs outside the lock: if the configured address has moved since it
                // was recorded, Reset swaps in a freshly built agent before it is returned.
                if(!string.IsNullOrEmpty(currentServiceUrl)
                   && currentServiceUrl != ZenroLinSyncDataUrl)
                    Reset();

                return current;
            }
        }

        public static void Reset() {
            if(current == null) return;

            lock(syncLock) {
                // Dispose waits for any running Synchronize to finish, and its errors are
                // swallowed so the replacement agent is still built.
                try { current.Dispose(); }
                catch { }
                current.IsSyncing = false;
                current = null;
                lock(syncLock) {
                    current = new ServiceSyncAgent();
                    // Recorded after Init, whose proxy getter must still see the old address to
                    // build a proxy for the new one.
                    current.Init();
                    currentServiceUrl = ZenroLinSyncDataUrl;
                    // SetupSync runs after Init because it groups the tables that Init has just
                    // added.
                    current.SetupSync();
                }
            }
        }

        #endregion

        public ServiceSyncAgent() { }

        public void Init() {
            /* Setup local provider */
            try {
                // Any failure in this block, such as a missing LocalSqlServer connection string,
                // is logged and leaves the agent holding only what was assigned before it.
                var localProvider = new SqlClientSyncProvider(ConfigurationManager.ConnectionStrings["LocalSqlServer"].ConnectionString);

                LocalProvider = localProvider;

                /* Assign a handler for the ApplyChangeFailed event of the local provider to handle any conflicts */
                localProvider.ApplyChangeFailed += new EventHandler<ApplyChangeFailedEventArgs>(provider_ApplyChangeFailed);

                /* Assign a handler for the ApplyingChanges event of the local provider to reset the consecutive error counter on successful sync */
                localProvider.ApplyingChanges += new EventHandler<ApplyingChangesEventArgs>(provider_ApplyingChanges);

                /* Set the ClientId */
                localProvider.ClientId = ClientId;

                /* Setup the remote provider */
                RemoteProvider = new ServerSyncProviderProxy(ZenroLinServiceData);

                /* Add main tables */
                Configuration.SyncTables.Clear();

                // The list was cleared just above so a repeated Init starts from empty. Each
                // configured table is added by name, then looked up again to set its direction and
                // creation option.
                foreach(SyncTableConfiguration table in SyncTables) {
                    Configuration.SyncTables.Add(table.TableName);
                    Configuration.SyncTables[table.TableName].SyncDirection = table.SyncDirection;
                    Configuration.SyncTables[table.TableName].CreationOption = table.CreationOption;
                }
            }
            catch(Exception ex) {
                SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }
        }

        private void provider_ApplyingChanges(object sender, ApplyingChangesEventArgs e) {
            //If some changes were apparently applied to this provider, it indicates that the synchronization process is proceeding correctly
            SyncFailedCounter = 0;
        }

        private void provider_ApplyChangeFailed(object sender, ApplyChangeFailedEventArgs e) {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("Table for which failure occurred: {0} {1}", e.TableMetadata.TableName, e.TableMetadata.SyncDirection));
            sb.AppendLine(string.Format("ApplyChangeFailed:{0}", e.Action));
            sb.AppendLine("Exception");
            sb.AppendLine(ExceptionHelper.FormatException(e.Error));

            SyncService.Current.WriteEntry(sb.ToString(), EventLogEntryType.Error);

            // Counts failed changes until ApplyingChanges resets the count. From the fifth failure
            // onward, every further failure also logs the limit message; for example, counts 5, 6
            // and 7 each log it.
            SyncFailedCounter += 1;

            if(SyncFailedCounter >= 5)
                SyncService.Current.WriteEntry("Max consecutive synchronization attempts reached!", EventLogEntryType.Error);
        }

        public void SetupSync() {
            // Skipped while a sync is running, so the tables are not regrouped mid-sync; otherwise
            // each call creates a group with a new GUID name.
            if(IsSyncing) return;

            try {
                /* Placing all tables in the same sync group is required for synchronization to work properly */
                var group = new SyncGroup(Guid.NewGuid().ToString());

                foreach(SyncTable table in Configuration.SyncTables)
                    table.SyncGroup = group;
            }
            catch(Exception ex) {
                SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Hides the base Synchronize rather than overriding it, so only calls made through a
        /// ServiceSyncAgent reference get the guard and the logging.
        /// </summary>
        public new SyncStatistics Synchronize() {
            SyncStatistics ss = null;
            // Returns null when a sync is already running, and also when the base call throws,
            // since that error is only logged.
            if(IsSyncing)
                return null;

            try {
                IsSyncing = true;

                // IsSyncing stays true while paused, so other callers get null and Dispose keeps
                // waiting; the pause flag is polled every 100 ms.
                while(PauseSync)
                    Thread.Sleep(100);

                ss = base.Synchronize();
            }
            catch(Exception ex) {
                SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }
            finally {
                IsSyncing = false;
            }

            return ss;
        }

        protected override void Dispose(bool disposing) {
            // Blocks in 50 ms steps until an in-flight Synchronize clears IsSyncing.
            while(IsSyncing)
                Thread.Sleep(50);

            // Each provider is disposed inside its own try, so a failure in one is logged without
            // skipping the other provider or the base dispose.
            try {
                LocalProvider.Dispose();
            }
            catch(Exception ex) {
                SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }

            try {
                RemoteProvider.Dispose();
            }
            catch(Exception ex) {
                SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }

            try {
                // Handlers are detached only when the local provider is the SqlClientSyncProvider
                // type that Init subscribes to.
                if(LocalProvider is SqlClientSyncProvider) {
                    ((SqlClientSyncProvider)LocalProvider).ApplyChangeFailed -= new EventHandler<ApplyChangeFailedEventArgs>(provider_ApplyChangeFailed);
                    ((SqlClientSyncProvider)LocalProvider).ApplyingChanges -= new EventHandler<ApplyingChangesEventArgs>(provider_ApplyingChanges);
                }
            }
            catch(Exception ex) {
                SyncService.Current.WriteEntry(ExceptionHelper.FormatException(ex), EventLogEntryType.Error);
            }

            //Dispose the base class
            base.Dispose(disposing);
        }
    }
}
