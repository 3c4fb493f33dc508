/*
 * Maps an integer schedule code to BackupScheduleType with a switch over codes 0 to 5 and 8.
 */
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    internal class BackupScheduleTypeAdapter : IAdapter<int, BackupScheduleType>
    {
        #region IAdapter<int,BackupScheduleType> interface implementation

        public BackupScheduleType Convert(int source)
        {
            switch (source)
            {
                case 0:
                    return BackupScheduleType.NoSchedule;
                case 1:
                    return BackupScheduleType.ContinousIncrementalBackup;
                case 2:
                    return BackupScheduleType.WeeklyFullBackupOnly;
                case 3:
                    return BackupScheduleType.WeeklyFullWithIncrementalSchedule;
                case 4:
                    return BackupScheduleType.MonthlyFullBackupOnlySchedule;
                case 5:
                    return BackupScheduleType.MonthlyFullWithIncrementalSchedule;
                case 8:
                    return BackupScheduleType.RunOneFullBackup;
                // Codes 6 and 7 have no case, so they and any other unlisted value, negatives
                // included, return Unknown.
                default:
                    return BackupScheduleType.Unknown;
            }
        }

        #endregion
    }
}
