using System.ServiceProcess;

namespace ZenroLin.Win.Services.Sync
{
    internal static class Program
    {
        /// <summary>
        /// Runs the sync service under the service manager.
        /// </summary>
        private static void Main()
        {
            ServiceBase.Run(new SyncService());
        }
    }
}
