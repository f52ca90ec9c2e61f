/*
 * Derives a server sync provider whose OnApplyingChanges override only hands the event to the base
 * class and adds no behavior of its own.
 */
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.Server;


namespace Microsoft.Samples.Synchronization.Data.SqlExpress 
{
    public class ZenroLinDbServerSyncProvider : DbServerSyncProvider 
    {
        protected override void OnApplyingChanges(ApplyingChangesEventArgs value) {
            base.OnApplyingChanges(value);
        }

    }
}
