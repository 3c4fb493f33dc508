/*
 * Field-only record of one backup job, filled by the job adapter for GetBackupJobs and
 * GetBackupJobById, with no behavior of its own.
 */
namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types
{
	public class BackupJob
	{
		public string Id;
		public string Name;
		public string Comment;
		public int IOThrottle;
		public string Destination;
		public string NextRunTime;
		public string Options;
		public BackupJobStatus Status;
		public BackupRetentionPolicy RetentionPolicy;
		public BackupCompressionType Compression;
		public BackupScheduleType Schedule;
		public BackupEncryptionType Encryption;
	}
}
