/*
 * Converts an integer job status code into a BackupJobStatus through a fixed switch. Codes 1
 * through 13 each map to one named status, and any other value maps to Unknown.
 */
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    internal class BackupJobStatusAdapter : IAdapter<int, BackupJobStatus>
    {
        /// <summary>
        /// The order of the cases does not matter because each code appears once. For example,
        /// Convert(8) returns FailedQueued and Convert(13) returns Disabled, while Convert(0),
        /// Convert(-1) and Convert(14) all fall through to Unknown.
        /// </summary>
        public BackupJobStatus Convert(int source)
        {
            switch (source)
            {
                case 6:
                    return BackupJobStatus.Aborted;
                case 9:
                    return BackupJobStatus.Completed;
                case 5:
                    return BackupJobStatus.Aborting;
                case 7:
                    return BackupJobStatus.Failed;
                case 3:
                    return BackupJobStatus.Queued;
                case 13:
                    return BackupJobStatus.Disabled;
                case 8:
                    return BackupJobStatus.FailedQueued;
                case 11:
                    return BackupJobStatus.Deleted;
                case 12:
                    return BackupJobStatus.Expired;
                case 10:
                    return BackupJobStatus.CompletedQueued;
                case 4:
                    return BackupJobStatus.Running;
                case 1:
                    return BackupJobStatus.Init;
                case 2:
                    return BackupJobStatus.Initialized;
                // An unmapped code returns Unknown rather than throwing, so callers must test for
                // Unknown to notice a status they cannot interpret.
                default:
                    return BackupJobStatus.Unknown;
            }
        }
    }
}
