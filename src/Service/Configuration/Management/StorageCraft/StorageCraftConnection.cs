/*
 * Drives the ShadowProtect agent through one COM object that the constructor creates by ProgID. It
 * offers counts, job and history listings, license details, and commands to run, enable or disable
 * a backup job. Listings pass the agent's objects through adapter classes into this program's
 * plain types. Every command finds its job through GetBackupJob, which throws on a blank or
 * unknown id. GetBackupHistory first indexes jobs and their task ids, then attaches each history
 * entry to the job that owns its task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters;
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

using ShadowStor;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft
{
	public class StorageCraftConnection
	{
		readonly IShadowProtect service;
		
		public StorageCraftConnection()
		{
			// An unregistered ProgID yields a null type, so CreateInstance throws and no
			// connection is built.
			var type = Type.GetTypeFromProgID("ShadowStor.ShadowProtect");
			
			service = (IShadowProtect)Activator.CreateInstance(type);
		}
		
		public int GetBackupJobCount()
		{
			// Counts every job the agent lists, not only the backup jobs that GetBackupJobs
			// returns.
			return service.Jobs.Count();
		}
		
		public UInt32 GetBackupHistoryCount()
		{
			return service.BackupHistory.Count;
		}

		public bool HasBackupHistory(string backupJobId)
		{
			// A blank id asks whether any history exists at all, while a given id stops at the
			// first matching entry.
			if (string.IsNullOrWhiteSpace(backupJobId))
				return GetBackupHistoryCount() != 0;
			
			return GetBackupHistory(backupJobId).Any();
		}
		
		public short GetAgentVersion()
		{
			return service.Version;
		}

		public void ExecuteFullBackup(string backupJobId)
		{
			ExecuteBackupJob(ExecuteBackupJobType.Full, backupJobId);
		}
		
		public void ExecuteIncrementalBackup(string backupJobId)
		{
			ExecuteBackupJob(ExecuteBackupJobType.Incremental, backupJobId);
		}
		
		public void ExecuteDifferentialBackup(string backupJobId)
		{
			ExecuteBackupJob(ExecuteBackupJobType.Differential, backupJobId);
		}

		public void EnableBackupJob(string backupJobId)
		{
			SetBackupJobEnabled(true, backupJobId);
		}

		public void DisableBackupJob(string backupJobId)
		{
			SetBackupJobEnabled(false, backupJobId);
		}
		
		/// <summary>
		/// This is an iterator, so the agent is queried only as the result is enumerated; each job
		/// is fetched again by id to get its backup-job interface.
		/// </summary>
		public IEnumerable<BackupJob> GetBackupJobs()
		{
			IAdapter<IBackupJob, BackupJob> jobAdapter = new BackupJobAdapter();
			
			foreach (var cJob in service.Jobs) {
				var job = cJob as IJob;
				if (job == null || !job.IsBackup)
					continue;
				
				var backupJob = service.Jobs.GetBackupJobById(job.id) as IBackupJob;
				if (backupJob != null)
					yield return jobAdapter.Convert(backupJob);
			}
		}

		public IEnumerable<BackupHistory> GetBackupHistory(string backupJobId = null)
		{
			IAdapter<IHistoryItem, BackupHistory> historyAdapter = new BackupHistoryAdapter();
			
			var jobNames = new Dictionary<string, string>();
			var jobTasks = new Dictionary<string, List<string>>(); // <backupJobId, backupTaskIds>
			var taskMap = new Dictionary<string, string>(); // <backupTaskId, backupTaskName>
			
			foreach (var cJob in service.Jobs) {
				var job = cJob as IJob;
				if (job == null || !job.IsBackup)
					continue;
				
				// When an id is given, jobs are matched ignoring case and the loop breaks after
				// the first match.
				if (!string.IsNullOrWhiteSpace(backupJobId) && !string.Equals(backupJobId, job.id, StringComparison.InvariantCultureIgnoreCase))
					continue;
				
				// Job and task ids are lowercased so that history task ids, also lowercased, can
				// find them.
				var jid = job.id.ToLowerInvariant();
				
				if (!jobNames.ContainsKey(jid)) {
					IBackupJob j = service.Jobs.GetBackupJobById(jid);
					if (j != null)
						jobNames[jid] = j.Name;
				}
				
				var tasks = new List<string>();
				
				foreach (var t in job.Tasks) {
					var task = t as ITask;
					if (task != null) {
						var taskID = task.TaskID.ToLowerInvariant();
						
						if (!taskMap.ContainsKey(taskID))
							taskMap[taskID] = task.Name;
						
						if (!tasks.Contains(taskID))
							tasks.Add(taskID);
					}
				}
				
				if (!jobTasks.ContainsKey(job.id))
					jobTasks[job.id] = tasks;
				
				if (!string.IsNullOrWhiteSpace(backupJobId))
					break;
			}
			
			foreach (var h in service.BackupHistory) {
				var item = h as IHistoryItem;
				if (item == null)
					continue;
				
				var taskID = item.TaskID.ToLowerInvariant();
				// A task with no owning job gives a default pair whose Key is null; task id "t1"
				// listed under job "J1" yields Key "J1".
				var pair = jobTasks.FirstOrDefault(p => p.Value.Contains(taskID));
				if (pair.Key == null)
					continue;

				// jobTasks keeps ids as the agent reported them while jobNames uses lowercase, so
				// the key is lowercased before the lookup.
				var id = pair.Key.ToLowerInvariant();
				if (string.IsNullOrWhiteSpace(id))
					continue;
				
				var jobName = jobNames[id];
				var taskName = taskMap[taskID];
				
				// The adapter fills the entry's own fields; the job id, job name and task name
				// come from the indexes built above.
				var backupHistoryItem = historyAdapter.Convert(item);
				backupHistoryItem.BackupJobId = id;
				backupHistoryItem.BackupJobName = jobName;
				backupHistoryItem.TaskName = taskName;
				
				yield return backupHistoryItem;
			}
		}

		public BackupJob GetBackupJobById(string id)
		{
			IAdapter<IBackupJob, BackupJob> adapter = new BackupJobAdapter();
			var job = GetBackupJob(id);
			
			return adapter.Convert(job);
		}
		
		public LicenseInformation GetLicenseInformation()
		{
			IAdapter<ISPRegistration, LicenseInformation> adapter = new LicenseInformationAdapter();
			var registration = service.Registration as ISPRegistration;

			// Null when the agent exposes no registration object with that interface.
			return registration == null ? null : adapter.Convert(registration);
		}
		
		void ExecuteBackupJob(ExecuteBackupJobType jobType, string jobId)
		{
			var job = GetBackupJob(jobId);
			// Sends the ExecuteBackupJobType code, where Full is 3, not BackupType's 0.
			job.Execute((int)jobType);
		}

		void SetBackupJobEnabled(bool value, string jobId)
		{
			var job = GetBackupJob(jobId);
			job.Enable(value);
		}

		IBackupJob GetBackupJob(string jobId)
		{
			if (string.IsNullOrWhiteSpace(jobId))
				throw new ArgumentNullException("jobId", "Invalid backup job identifier.");
			
			var job = service.Jobs.GetBackupJobById(jobId) as IBackupJob;
			
			if (job == null)
				throw new Exception(string.Format("Cannot find backup job with id: '{0}'.", jobId));
			
			return job;
		}
	}
}
