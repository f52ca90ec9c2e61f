// Stand-in for Sync Services for ADO.NET (no package registry serves it): the agent that runs a sync
// between a client provider and a server provider, and the tables and groups it syncs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Microsoft.Synchronization.Data;

namespace Microsoft.Synchronization
{
    /// <summary>
    /// Tables synchronized together in one pass.
    /// </summary>
    public class SyncGroup
    {
        public SyncGroup(string groupName)
        {
            GroupName = groupName;
        }

        public string GroupName { get; private set; }
    }

    /// <summary>
    /// A table to synchronize; a table with no group is a group of its own.
    /// </summary>
    public class SyncTable
    {
        public SyncTable() { }

        public SyncTable(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }
        public SyncDirection SyncDirection { get; set; }
        public TableCreationOption CreationOption { get; set; }
        public SyncGroup SyncGroup { get; set; }
    }

    /// <summary>
    /// The sync tables, in the order added.
    /// </summary>
    public class SyncTableCollection : Collection<SyncTable>
    {
        public SyncTable Add(string tableName)
        {
            SyncTable table = new SyncTable(tableName);
            Add(table);
            return table;
        }

        public SyncTable this[string tableName]
        {
            get { return this.FirstOrDefault(t => string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    /// <summary>
    /// What an agent synchronizes.
    /// </summary>
    public class SyncConfiguration
    {
        private SyncTableCollection syncTables = new SyncTableCollection();

        public SyncTableCollection SyncTables
        {
            get { return syncTables; }
        }
    }

    /// <summary>
    /// The rows a sync moved.
    /// </summary>
    public class SyncStatistics
    {
        public int TotalChangesUploaded { get; set; }
        public int TotalChangesDownloaded { get; set; }
    }

    /// <summary>
    /// Runs a sync: for each sync group, tables in the order added, it creates the tables the client
    /// has never synced, uploads the client's changes and downloads the server's.
    /// </summary>
    public class SyncAgent : IDisposable
    {
        private SyncConfiguration configuration = new SyncConfiguration();

        public SyncAgent() { }

        public ClientSyncProvider LocalProvider { get; set; }
        public ServerSyncProvider RemoteProvider { get; set; }

        public SyncConfiguration Configuration
        {
            get { return configuration; }
        }

        public SyncStatistics Synchronize()
        {
            SyncStatistics statistics = new SyncStatistics();
            SyncSession session = new SyncSession { ClientId = LocalProvider.ClientId };
            foreach (IGrouping<object, SyncTable> group in Configuration.SyncTables.GroupBy(t => (object)t.SyncGroup ?? t))
                SynchronizeGroup(group.ToList(), session, statistics);
            return statistics;
        }

        private void SynchronizeGroup(List<SyncTable> tables, SyncSession session, SyncStatistics statistics)
        {
            List<SyncTable> newTables = tables.Where(t => LocalProvider.GetTableReceivedAnchor(t.TableName) == null).ToList();
            if (newTables.Count > 0)
            {
                SyncSchema schema = RemoteProvider.GetSchema(new Collection<string>(newTables.Select(t => t.TableName).ToList()), session);
                foreach (SyncTable table in newTables)
                    LocalProvider.CreateSchema(table, schema);
            }

            string groupName = tables[0].SyncGroup == null ? tables[0].TableName : tables[0].SyncGroup.GroupName;
            SyncGroupMetadata upload = Metadata(groupName, tables.Where(t => t.SyncDirection == SyncDirection.UploadOnly || t.SyncDirection == SyncDirection.Bidirectional));
            SyncGroupMetadata download = Metadata(groupName, tables.Where(t => t.SyncDirection != SyncDirection.UploadOnly));

            // The client's changes are selected even when nothing is uploaded: the anchor it takes
            // here marks the rows it applies below, so they are not sent back next time.
            SyncContext local = LocalProvider.GetChanges(upload, session);
            if (upload.TablesMetadata.Count > 0)
            {
                Checked(RemoteProvider.ApplyChanges(upload, local.DataSet, session), "ApplyChanges");
                statistics.TotalChangesUploaded += CountChanges(local.DataSet);
                foreach (SyncTableMetadata table in upload.TablesMetadata)
                    LocalProvider.SetTableSentAnchor(table.TableName, local.NewAnchor);
            }

            if (download.TablesMetadata.Count > 0)
            {
                SyncContext remote = Checked(RemoteProvider.GetChanges(download, session), "GetChanges");
                download.NewAnchor = local.NewAnchor;
                LocalProvider.ApplyChanges(download, remote.DataSet, session);
                statistics.TotalChangesDownloaded += CountChanges(remote.DataSet);
                foreach (SyncTableMetadata table in download.TablesMetadata)
                    LocalProvider.SetTableReceivedAnchor(table.TableName, remote.NewAnchor);
            }
        }

        private SyncGroupMetadata Metadata(string groupName, IEnumerable<SyncTable> tables)
        {
            SyncGroupMetadata metadata = new SyncGroupMetadata { GroupName = groupName };
            foreach (SyncTable table in tables)
                metadata.TablesMetadata.Add(new SyncTableMetadata
                {
                    TableName = table.TableName,
                    SyncDirection = table.SyncDirection,
                    // A snapshot table is downloaded whole every time.
                    LastReceivedAnchor = table.SyncDirection == SyncDirection.Snapshot ? new SyncAnchor() : LocalProvider.GetTableReceivedAnchor(table.TableName),
                    LastSentAnchor = LocalProvider.GetTableSentAnchor(table.TableName)
                });
            return metadata;
        }

        /// <summary>
        /// A server call that failed without throwing (its result holds no DataSet) stops the sync, so
        /// no anchor moves past changes that did not travel.
        /// </summary>
        private static SyncContext Checked(SyncContext context, string call)
        {
            if (context == null || context.DataSet == null)
                throw new InvalidOperationException("The server's " + call + " returned no changes; the sync stopped and the anchors were kept.");
            return context;
        }

        private static int CountChanges(DataSet dataSet)
        {
            return dataSet == null ? 0 : dataSet.Tables.Cast<DataTable>().Sum(t => t.Rows.Count);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}
