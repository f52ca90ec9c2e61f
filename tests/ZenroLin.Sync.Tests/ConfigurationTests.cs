/*
 * Checks that the sync table list is read from App.config. ServiceSyncAgent.SyncTables keeps the
 * declared order and each table's direction and creation option. A separate section's add, remove
 * and clear entries, applied across its groups in order, leave only D and E.
 */
using System.Linq;
using Microsoft.Synchronization.Data;
using Xunit;
using ZenroLin.Win.Services.Sync;

namespace ZenroLin.Sync.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void SyncTablesComeFromAppConfigInOrder()
        {
            // The index checks below rely on this order: Customer comes first and Product second.
            Assert.Equal(new[] { "Customer", "Product" }, ServiceSyncAgent.SyncTables.Select(t => t.TableName));
            Assert.Equal(SyncDirection.Bidirectional, ServiceSyncAgent.SyncTables[0].SyncDirection);
            Assert.Equal(TableCreationOption.DropExistingOrCreateNewTable, ServiceSyncAgent.SyncTables[0].CreationOption);
            Assert.Equal(SyncDirection.DownloadOnly, ServiceSyncAgent.SyncTables[1].SyncDirection);
        }

        [Fact]
        public void AddRemoveAndClearApplyAcrossGroupsInOrder()
        {
            var tables = ConfigurationSection<SyncTableConfiguration>.GetConfig("zenrolin.configuration/edited").Items.Values.ToList();

            Assert.Equal(new[] { "D", "E" }, tables.Select(t => t.TableName));
            Assert.Equal(TableCreationOption.TruncateExistingOrCreateNewTable, tables[0].CreationOption);
            Assert.Equal(SyncDirection.Bidirectional, tables[1].SyncDirection);
        }
    }
}
