/*
 * Gives names to numeric codes for backup jobs, object types and settings. Several of these types
 * end with Unknown = 99 as a catch-all, which BackupTypeAdapter returns for codes it does not map.
 */
using System;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types
{
	/// <summary>
	/// Internal codes cast to int for IBackupJob.Execute; Full is 3 here but 0 in BackupType, so
	/// values must not be cast between the two.
	/// </summary>
	internal enum ExecuteBackupJobType
	{
		Incremental = 1,
		
		Differential = 2,
		
		Full = 3,		
	}
	
	public enum BackupType
	{
		Full = 0,
		
		Incremental = 1,
		
		Differential = 2,
		
		Unknown = 99
	}
	
	/// <summary>
	/// Values count up from 0 in declaration order, so Count is 20 and Unknown is 21, and inserting
	/// a member shifts every later value.
	/// </summary>
	public enum ObjectType
	{
		Invalid,
		FS,
		Volume,
		CD,
		Network,
		FTP,
		ImageLayout,
		ImageSet,
		Disk,
		Task,
		Trigger,
		Command,
		Group,
		BackupHistory,
		Logs,
		Activation,
		FileFinder,
		DOSnapshot,
		Service,
		NetworkNG,
		Count,
		Unknown
	}
	
	public enum BackupScheduleType
	{
		NoSchedule = 0,
		
		ContinousIncrementalBackup = 1,
		
		WeeklyFullBackupOnly = 2,
		
		WeeklyFullWithIncrementalSchedule = 3,
		
		MonthlyFullBackupOnlySchedule = 4,
		
		MonthlyFullWithIncrementalSchedule = 5,
		
		RunOneFullBackup = 8,
		
		Unknown = 99
	}
	
	public enum BackupRetentionPolicyType
	{
		NoRetentionPolicy = 0,
		
		DeleteOldIncremetalImagesRetainBaseImages = 1,
		
		DeleteOldBaseAndIncrementalImages = 2,
		
		Unknown = 99
	}	
	
	public enum BackupCompressionType
	{
		None = 0,
		
		NativeNTLZStandard = 1,
		
		NativeNTLZMaximum = 2,
		
		STCLZW = 3,
		
		STCLZFastMode = 4,
		
		STCFastLZ = 5,
		
		STCFastLZHuffman = 6,
		
		Unknown = 99
	}
	
	public enum BackupEncryptionType
	{
		None = 0,
		
		AES128 = 2,
		
		RC4128 = 3,
		
		AES256 = 4,
		
		Unknown = 99
	}
	
	/// <summary>
	/// Each named value is a single bit (2^2, 2^3, and 2^19 through 2^23), so they combine freely;
	/// Unknown, 2^28 - 1, contains them all.
	/// </summary>
	[Flags]
	public enum BackupImageOptions
	{
		ExcludeFreeSpace = 4,
		
		ExcludeWriteCaching = 8,
		
		DifferentialForScheduledBackups = 524288,
		
		SetIncrementalRecoveryDiffGen = 1048576,
		
		JobTasksRanIn = 2097152,
		
		ScheduledBackupRunAtServiceStart = 4194304,
		
		OutputFileBurnToDVD = 8388608,
		
		Unknown = 268435455
	}	
	
	public enum BackupJobStatus
	{
		Init = 1,
		
		Initialized = 2,
		
		Queued = 3,
		
		Running = 4,
		
		Aborting = 5,
		
		Aborted = 6,
		
		Failed = 7,
		
		FailedQueued = 8,
		
		Completed = 9,
		
		CompletedQueued = 10,
		
		Deleted = 11,
		
		Expired = 12,
		
		Disabled = 13,
		
		Unknown = 99
	}
}
