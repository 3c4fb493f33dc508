/*
 * Turns a BackupImageOptions flag set into text that names each of its seven named flags that is
 * set, comma-separated and in a fixed order.
 */
using System;

using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
	class BackupImageOptionsStringAdapter : IAdapter<BackupImageOptions, string>
	{
		public string Convert(BackupImageOptions source)
		{
			var value = "";
			
			// Each test passes only when the flag's bit is set, so Unknown (268435455, every bit
			// below 2^28) lists all seven names.
			if ((source & BackupImageOptions.ExcludeFreeSpace) == BackupImageOptions.ExcludeFreeSpace)
				value += "ExcludeFreeSpace, ";
			if ((source & BackupImageOptions.ExcludeWriteCaching) == BackupImageOptions.ExcludeWriteCaching)
				value += "ExcludeWriteCaching, ";
			if ((source & BackupImageOptions.DifferentialForScheduledBackups) == BackupImageOptions.DifferentialForScheduledBackups)
				value += "DifferentialForScheduledBackups, ";
			if ((source & BackupImageOptions.SetIncrementalRecoveryDiffGen) == BackupImageOptions.SetIncrementalRecoveryDiffGen)
				value += "SetIncrementalRecoveryDiffGen, ";
			if ((source & BackupImageOptions.JobTasksRanIn) == BackupImageOptions.JobTasksRanIn)
				value += "JobTasksRanIn, ";
			if ((source & BackupImageOptions.ScheduledBackupRunAtServiceStart) == BackupImageOptions.ScheduledBackupRunAtServiceStart)
				value += "ScheduledBackupRunAtServiceStart, ";
			if ((source & BackupImageOptions.OutputFileBurnToDVD) == BackupImageOptions.OutputFileBurnToDVD)
				value += "OutputFileBurnToDVD, ";
			
			// Drops the trailing separator, so 12 gives "ExcludeFreeSpace, ExcludeWriteCaching",
			// and a value with none of the flags gives an empty string.
			if (value.EndsWith(", ", StringComparison.InvariantCultureIgnoreCase))
				value = value.Substring(0, value.LastIndexOf(", ", StringComparison.InvariantCultureIgnoreCase));
			
			return value;
		}
	}
}
