/*
 * Holds one backup history record as plain public fields with no validation, so nothing here
 * checks that EndTime follows StartTime.
 */
using System;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types
{
    public class BackupHistory
    {
        public DateTime EndTime;

        public BackupType BackupType;

        public string BackupJobId;

        public string BackupJobName;

        public BackupJobStatus Status;

        public DateTime StartTime;

        public string Volume;

        public string Destination;

        public string TaskId;

        public string TaskName;
    }
}
