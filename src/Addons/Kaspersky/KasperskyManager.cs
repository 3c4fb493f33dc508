using System;
using System.Collections.Generic;
using System.Linq;

using ELLEDEX.Monitor.Addons.Kaspersky.Logging;
using ELLEDEX.Monitor.Addons.Kaspersky.Types;
using ELLEDEX.Monitor.Addons.Kaspersky.Utils;

using ELLEDEX.Monitor.Types.Addons.Kaspersky;

namespace ELLEDEX.Monitor.Addons.Kaspersky
{
	public class KasperskyManager : IDisposable
	{
		#region Private Members

		private readonly Lazy<KasperskyInstaller> installer;
		private readonly Lazy<KasperskyIntegration> integration;
		private readonly Lazy<KasperskyProfiles> profiles;
		private readonly ILoggingFacade logger;

		/// <summary>
		/// Stored as a non-positive day count and passed straight to GetAgentInfo. SetPolicy only
		/// ever writes zero-or-negative values here, so the sign convention must hold for any other
		/// writer.
		/// </summary>
		private int daysToConsiderUpdateStillValid = -2;
		
		private bool disposed;

		#endregion

		#region KasperskyNotificationSink Implementation

		private class KasperskyNotificationSink : IKasperskyNotificationSink
		{
			private readonly KasperskyManager owner;

			#region Constructors & Destructor

			public KasperskyNotificationSink(KasperskyManager owner)
			{
				this.owner = owner;
			}

			#endregion
			#region IKasperskyNotificationSink impl.

			public void VirusFound(Threat threat)
			{
				owner.VirusFound?.Invoke(threat);
			}

			public void InfectedObjectFound(Threat threat)
			{
				owner.InfectedObjectFound?.Invoke(threat);
			}

			public void SuspiciousObjectFound(Threat threat)
			{
				owner.SuspiciousObjectFound?.Invoke(threat);
			}

			public void ObjectDeleted(Threat threat)
			{
				owner.ObjectDeleted?.Invoke(threat);
			}

			public void ObjectQuarantined(Threat threat)
			{
				owner.ObjectQuarantined?.Invoke(threat);
			}

			public void ObjectRemovedFromQuarantine(Threat threat)
			{
				owner.ObjectRemovedFromQuarantine?.Invoke(threat);
			}

			public void ObjectRestoredFromQuarantine(Threat threat)
			{
				owner.ObjectRestoredFromQuarantine?.Invoke(threat);
			}

			public void UserMadeChanges(DateTime raiseTime)
			{
				owner.UserMadeChanges?.Invoke(raiseTime);
			}

			public void ApplicationPropertiesChanged(DateTime raiseTime)
			{
				owner.ApplicationPropertiesChanged?.Invoke(raiseTime);
			}

			#endregion
		}

		#endregion

		#region Delegates

		public delegate void ApplicationPropertiesChangedHandler(DateTime dateTime);
		public delegate void InfectedObjectFoundHandler(Threat threat);
		public delegate void ObjectDeletedHandler(Threat threat);
		public delegate void ObjectQuarantinedHandler(Threat threat);
		public delegate void ObjectRemovedFromQuarantineHandler(Threat threat);
		public delegate void ObjectRestoredFromQuarantineHandler(Threat threat);
		public delegate void SuspiciousObjectFoundHandler(Threat threat);
		public delegate void UserMadeChangesHandler(DateTime dateTime);
		public delegate void VirusFoundHandler(Threat threat);

		#endregion

		#region Events

		public event VirusFoundHandler VirusFound;
		public event InfectedObjectFoundHandler InfectedObjectFound;
		public event SuspiciousObjectFoundHandler SuspiciousObjectFound;
		public event ObjectDeletedHandler ObjectDeleted;
		public event ObjectQuarantinedHandler ObjectQuarantined;
		public event ObjectRemovedFromQuarantineHandler ObjectRemovedFromQuarantine;
		public event ObjectRestoredFromQuarantineHandler ObjectRestoredFromQuarantine;
		public event UserMadeChangesHandler UserMadeChanges;
		public event ApplicationPropertiesChangedHandler ApplicationPropertiesChanged;

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="logger">Logger class</param>
		public KasperskyManager(ILoggingFacade logger)
		{
			if (logger == null)
				logger = new NullLogger();		//	Hide logging operations.

			this.logger = logger;
			// Each lambda captures the logger parameter after the null substitution above, so all
			// three helpers get the NullLogger when none was supplied.
			installer = new Lazy<KasperskyInstaller>(() => new KasperskyInstaller(logger, this));
			// The sink keeps a back-reference to this manager and forwards every notification to
			// the matching event. The null-conditional invokes make a notification with no
			// subscribers a no-op.
			integration = new Lazy<KasperskyIntegration>(() => new KasperskyIntegration(logger, new KasperskyNotificationSink(this)));
			profiles = new Lazy<KasperskyProfiles>(() => new KasperskyProfiles(logger, this));
		}

		/// <summary>
		/// Get installer.
		/// </summary>
		public KasperskyInstaller Installer => installer.Value;

		/// <summary>
		/// Get integration.
		/// </summary>
		internal KasperskyIntegration Integration => integration.Value;

		/// <summary>
		/// Get profiles.
		/// </summary>
		public KasperskyProfiles Profiles => profiles.Value;

		/// <summary>
		/// Initialize library.
		/// </summary>
		/// <exception cref="Exception"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		public void Initialize()
		{
			// Installation is checked before the integration is touched, so the lazy integration
			// is not created on a machine without the product.
			if (!Installer.IsInstalled())
				throw new Exception($"{"Jalnelin Antivirus"} is not installed, skipping initialization.");

			// The connector path can be null or blank when no listed registry entry exists.
			// Whatever is found is passed on unchecked.
			Integration.Initialize(GetConnectorPath());
		}

		/// <summary>
		/// Deinitialize library.
		/// </summary>
		/// <remarks>Call this function before deleting this instance.</remarks>
		/// <exception cref="Exception"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		public void Deinitialize()
		{
			// Checking IsValueCreated avoids building the integration only to tear it down when
			// Initialize never ran.
			if (!integration.IsValueCreated)
				return;

			Integration.Deinitialize();
		}

		/// <summary>
		/// Start trace.
		/// </summary>
		/// <param name="logLevel">
		/// Level of logging. 
		/// 1: enables error messages logging.
		/// 2: enables error and debug messages logging.
		/// 3: enables error, debug and info messages logging.
		/// </param>
		/// <param name="logFileName">Log file name.</param>
		/// <exception cref="Exception"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		public void StartTrace(int logLevel, string logFileName)
		{
			// A whitespace-only file name is rejected along with null and empty ones.
			if (string.IsNullOrWhiteSpace(logFileName))
				throw new ArgumentNullException(nameof(logFileName), "Invalid log file name when starting trace.");

			Integration.StartTrace(logLevel, logFileName);
		}

		/// <summary>
		/// Stop trace.
		/// </summary>
		/// <exception cref="Exception"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		public void StopTrace()
		{
			Integration.StopTrace();
		}

		/// <summary>
		/// Get agent information.
		/// </summary>
		/// <returns>AgentInfo object. Will be null if update integrity check is forced out of the specified time span.</returns>
		/// <exception cref="Exception"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		public AgentInfo GetAgentInfo()
		{
			return Integration.GetAgentInfo(daysToConsiderUpdateStillValid);
		}

		/// <summary>
		/// Retrieve a specific component's state.
		/// </summary>
		/// <param name="component">Component to perform the action. Use one of the defined within Components class.</param>
		/// <returns>Returns the component's state, or ComponentState.UnClear if unable to retrieve a clear state (e.g: 0 flag state)</returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="Exception"></exception>
		public ComponentState GetComponentState(Component component)
		{
			if (component == null)
				throw new ArgumentNullException(nameof(component), "Invalid component to execute scan action.");

			// Only components present in Component.All are accepted, so a caller-built instance
			// that is not in that set is refused even if its Id matches.
			if (!Component.All.Value.Contains(component))
				throw new ArgumentException("Unknown component.", nameof(component));

			// The integration is queried by component Id, so the Id must match what the product
			// expects.
			return Integration.GetTaskStatus(component.Id);
		}

		/// <summary>
		/// Retrieve a component's protection status.
		/// </summary>
		/// <param name="components">Components to retrieve status. Components that are not located are not taken into consideration.</param>
		/// <returns>Protection status.</returns>
		public ProtectionStatus GetProtectionStatus(params Component[] components)
		{
			// A null or empty argument falls back to all protection components, so calling with no
			// arguments reports overall status.
			if (components == null || components.Length < 1)
				components = Component.Modules.AllProtectionComponents;

			// The status starts as Enabled, so an empty or an all-null list reports Enabled. A list
			// where every lookup throws reports no status: the last error is passed on below.
			ProtectionStatus protectionStatus = ProtectionStatus.Enabled;
			bool hasFoundFirstActive = false;
			bool hasReadState = false;
			Exception lookupError = null;

			foreach (Component c in components)
			{
				if (c == null)
					continue;

				// A component whose state cannot be read, including one rejected as unknown by
				// GetComponentState, is skipped and does not affect the result while another
				// component's state is read.
				try
				{
					ComponentState componentState = GetComponentState(c);
					hasReadState = true;
					if (componentState == ComponentState.Running)
					{
						hasFoundFirstActive = true;
					}
					else
					{
						//	Set ProtectionStatus to Disabled if we haven't found any
						//	active component (running), otherwise set to Mixed.
						protectionStatus = hasFoundFirstActive ? ProtectionStatus.Mixed : ProtectionStatus.Disabled;
					}
				}
				catch (Exception e) { lookupError = e; }
			}

			if (!hasReadState && lookupError != null)
				throw new Exception("Failed to retrieve the protection components' state.", lookupError);

			// This catches the case where a non-running component came before the first running
			// one. Without it, stopped then running would wrongly report Disabled.
			if (hasFoundFirstActive && protectionStatus != ProtectionStatus.Enabled)
				protectionStatus = ProtectionStatus.Mixed;

			return protectionStatus;
		}

		/// <summary>
		/// Execute actions on active components.
		/// </summary>
		/// <param name="action">Kaspersky component task action.</param>
		/// <param name="components">Components to perform the action. Use one of the defined within Components class.</param>
		public void ExecuteActionOnComponent(TaskAction action, params Component[] components)
		{
			if (action == null)
				throw new ArgumentNullException(nameof(action), "Invalid action to execute on the protection modules.");

			// With no explicit components, only this fixed module list is acted on.
			if (components == null || components.Length == 0)
			{
				//	In case we're not specifying explicitly one or more components
				//	to execute the action on, execute it on all of them.
				components = new[]
				{
					Component.Modules.FileAntivirus,
					Component.Modules.MailAntivirus,
					Component.Modules.WebAntivirus,
					Component.Modules.IMAntivirus,
					Component.Modules.Firewall,
					Component.Modules.NetworkAttackBlocker,
					Component.Modules.SystemWatcher,
				};
			}
			
			foreach (Component c in components)
			{
				// Null, blank-Id and unknown components are skipped silently rather than failing
				// the whole call.
				if (c == null || string.IsNullOrWhiteSpace(c.Id))
					continue;

				if (!Component.All.Value.Contains(c))
					continue;

				// Each component is attempted independently. A failure on one does not stop the
				// others and is never reported to the caller.
				try
				{
					Integration.ExecuteActionOnTask(action, c);
				}
				catch { /* Ignore any exceptions. */ }
			}
		}

		/// <summary>
		/// Enumerate files in the file storage.
		/// </summary>
		/// <param name="storageType">Storage type. Use one of the defined within FileStorageType class.</param>
		/// <returns>A list with all files matching the given file storage type.</returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="Exception"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		public List<StorageFile> EnumerateFilesInStorage(FileStorageType storageType)
		{
			if (storageType == null)
				throw new ArgumentNullException(nameof(storageType), "Invalid storage type.");

			return Integration.EnumerateFilesInStorage(storageType);
		}

		/// <summary>
		/// Execute specific action on a file from the specified file storage type.
		/// </summary>
		/// <param name="storageType">Storage type. Use one of the defined within FileStorageType class.</param>
		/// <param name="storageFileAction">Storage file action. Use one of the defined within StorageFileAction class.</param>
		/// <param name="fileId">File identifier.</param>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="Exception"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		public void ExecuteActionOnStorageFile(FileStorageType storageType, StorageFileAction storageFileAction, string fileId)
		{
			if (storageType == null)
				throw new ArgumentNullException(nameof(storageType), "Invalid file storage type.");

			if (storageFileAction == null)
				throw new ArgumentNullException(nameof(storageFileAction), "Invalid storage file action.");

			// A whitespace-only file identifier is rejected before the integration is called.
			if (string.IsNullOrWhiteSpace(fileId))
				throw new ArgumentNullException(nameof(fileId), "Invalid file identifier.");

			Integration.ExecuteActionOnStorageFile(storageType, storageFileAction, fileId);
		}

		/// <summary>
		/// Apply the given Kaspersky policy.
		/// </summary>
		/// <param name="policyBytes">Kaspersky policy bytes.</param>
		/// <param name="isServer">Server operating system.</param>
		/// <param name="moreTrustedApps">Trusted applications that will be merged with the policy's trusted applications.</param>
		/// <param name="moreExclusions">More exclusions to apply with the policy.</param>
		/// <exception cref="ObjectDisposedException"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="ArgumentException"></exception>
		/// <exception cref="Exception"></exception>
		public void SetPolicy(byte[] policyBytes, bool isServer, List<Types.Profile.TrustedApp> moreTrustedApps = null, List<Types.Profile.Exclusion> moreExclusions = null)
		{
			if (policyBytes == null)
				throw new Exception("Invalid policy data.");

			if (policyBytes.Length < 1)
				throw new Exception("Got an empty policy to set.");

			Policy policy;
			// Only null or empty input and parse failures throw from SetPolicy. Every later section
			// catches and logs its own errors, so a bad section leaves the others applied.
			try
			{
				// The parse exception is kept as the inner exception for diagnosis.
				policy = Policy.Parser.ParseFrom(policyBytes);
			}
			catch (Exception e)
			{
				throw new Exception("Failed to parse the policy.", e);
			}

			// Sections below are applied in order, each in its own try. A partly applied policy is
			// possible and is not rolled back.
			if (policy == null)
				throw new Exception("Got an invalid policy to set.");

			//	Protection settings
			if (policy.Protection != null)
			{
				#region Common profiles

				// Object-detection settings are applied regardless of the isServer flag.
				try
				{
					Types.Profile.ObjectsForDetection objectsForDetectionProfile = ProfileAdapter.AdaptObjectsForDetection(policy.Protection.ObjectsForDetection);

					if (objectsForDetectionProfile == null)
						throw new Exception("Failed to adapt the objects for detection.");

					if (!Profiles.SetObjectsForDetectionProfile(objectsForDetectionProfile))
						logger.Log("Cannot set one or more objects for detection.");
				}
				catch (Exception e)
				{
					logger.Log("Failed to set objects for detection profile with error: " + e);
				}

				#endregion

				#region Server profiles

				// This block runs only when isServer is false.
				if (!isServer)
				{
					try
					{
						Types.Profile.MonitoredPorts originalMonitoredPorts = Profiles.GetMonitoredPorts();
						// The current ports are read first and handed to the adapter together with
						// the policy's list and the monitor-all flag.
						Types.Profile.MonitoredPorts monitoredPorts = ProfileAdapter.AdaptMonitoredPorts(policy.Protection.MonitoredPorts, originalMonitoredPorts, policy.Protection.MonitorAllPorts);

						if (monitoredPorts == null)
							throw new Exception("Failed to adapt the monitored ports.");

						if (!Profiles.SetMonitoredPorts(monitoredPorts))
							logger.Log("Cannot set one or more monitored ports.");
					}
					catch (Exception e)
					{
						logger.Log("Failed to set monitored ports with error: " + e);
					}
				}

				#endregion

				#region Client profiles

				try
				{
					//	Exclusions are not specific to a server or client operating system.
					List<Types.Profile.Exclusion> scanExclusions = Profiles.GetExclusions(true) ?? new List<Types.Profile.Exclusion>();

					//	Additionally add the exclusions given as parameter.
					if (moreExclusions != null)
						scanExclusions.AddRange(moreExclusions);

					// The list is passed by ref, so the adapter may replace it as well as change
					// it. SetExclusions uses whatever comes back.
					ProfileAdapter.AdaptScanExclusions(policy.Protection.ScanExclusions, ref scanExclusions);

					if (!Profiles.SetExclusions(scanExclusions))
						logger.Log("Cannot set one or more scan exclusions.");
				}
				catch (Exception e)
				{
					logger.Log("Failed to set monitored ports with error: " + e);
				}

				try
				{
					//	Trusted applications are not specific to a server or client operating system.
					List<Types.Profile.TrustedApp> trustedApps = ProfileAdapter.AdaptTrustedApplications(policy.Protection.TrustedApplications);

					if (trustedApps == null)
						throw new Exception("Failed to adapt the trusted applications.");

					//	Additionally add the trusted applications given as parameter.
					if (moreTrustedApps != null)
						trustedApps.AddRange(moreTrustedApps);

					if (!Profiles.SetTrustedApps(trustedApps))
						logger.Log("Cannot set one or more trusted applications.");
				}
				catch (Exception e)
				{
					logger.Log("Failed to set monitored ports with error: " + e);
				}

				try
				{
					// A missing file protection element is logged and the file antivirus profile
					// is left unchanged.
					if (policy.Protection.FileProtection == null)
						throw new Exception("Missing 'FileProtection' element in the Kaspersky policy.");

					Types.Profile.FileAntivirusProfile fileAntivirusProfile = ProfileAdapter.AdaptFileAntivirusProfile(policy.Protection.FileProtection);

					if (fileAntivirusProfile == null)
						throw new Exception("Failed to adapt the file antivirus profile.");

					if (!Profiles.SetFileAntivirusProfile(fileAntivirusProfile))
						logger.Log("Cannot set one or more file antivirus profile settings.");
				}
				catch (Exception e)
				{
					logger.Log("Failed to set the file antivirus profile with error: " + e);
				}

				// The mail, web, IM, network attack blocker and system watcher profiles are
				// applied only when isServer is false.
				if (!isServer)
				{
					try
					{
						if (policy.Protection.MailProtection == null)
							throw new Exception("Missing 'MailProtection' element in the Kaspersky policy.");

						Types.Profile.MailAntivirusProfile mailAntivirusProfile = ProfileAdapter.AdaptMailAntivirusProfile(policy.Protection.MailProtection);

						if (mailAntivirusProfile == null)
							throw new Exception("Failed to adapt the file antivirus profile.");

						if (!Profiles.SetMailAntivirusProfile(mailAntivirusProfile))
							logger.Log("Cannot set one or more mail antivirus profile settings.");
					}
					catch (Exception e)
					{
						logger.Log("Failed to set the mail antivirus profile with error: " + e);
					}

					try
					{
						if (policy.Protection.WebProtection == null)
							throw new Exception("Missing 'WebProtection' element in the Kaspersky policy.");

						Types.Profile.WebAntivirusProfile webAntivirusProfile = ProfileAdapter.AdaptWebAntivirusProfile(policy.Protection.WebProtection);

						if (webAntivirusProfile == null)
							throw new Exception("Failed to adapt the web antivirus profile.");

						if (!Profiles.SetWebAntivirusProfile(webAntivirusProfile))
							logger.Log("Cannot set one or more web antivirus profile settings.");
					}
					catch (Exception e)
					{
						logger.Log("Failed to set the web antivirus profile with error: " + e);
					}

					try
					{
						if (policy.Protection.ImProtection == null)
							throw new Exception("Missing 'ImProtection' element in the Kaspersky policy.");

						Types.Profile.IMAntivirusProfile imAntivirusProfile = ProfileAdapter.AdaptIMAntivirusProfile(policy.Protection.ImProtection);

						if (imAntivirusProfile == null)
							throw new Exception("Failed to adapt the IM antivirus profile.");

						if (!Profiles.SetIMAntivirusProfile(imAntivirusProfile))
							logger.Log("Cannot set one or more IM antivirus profile settings.");
					}
					catch (Exception e)
					{
						logger.Log("Failed to set the IM antivirus profile with error: " + e);
					}

					try
					{
						if (policy.Protection.NetworkAttackProtection == null)
							throw new Exception("Missing 'NetworkAttackProtection' element in the Kaspersky policy.");

						Types.Profile.NetworkAttackBlockerProfile networkAttackBlockerProfile = ProfileAdapter.AdaptNetworkAttackBlockerProfile(policy.Protection.NetworkAttackProtection);

						if (networkAttackBlockerProfile == null)
							throw new Exception("Failed to adapt the network attack blocker antivirus profile.");

						if (!Profiles.SetNetworkAttackBlockerProfile(networkAttackBlockerProfile))
							logger.Log("Cannot set one or more network attack blocker antivirus profile settings.");
					}
					catch (Exception e)
					{
						logger.Log("Failed to set the network attack blocker antivirus profile with error: " + e);
					}

					try
					{
						if (policy.Protection.SystemWatcherProtection == null)
							throw new Exception("Missing 'SystemWatcherProtection' element in the Kaspersky policy.");

						Types.Profile.SystemWatcherProfile systemWatcherProfile = ProfileAdapter.AdaptSystemWatcherProfile(policy.Protection.SystemWatcherProtection);

						if (systemWatcherProfile == null)
							throw new Exception("Failed to adapt the system watcher antivirus profile.");

						if (!Profiles.SetSystemWatcherProfile(systemWatcherProfile))
							logger.Log("Cannot set one or more system watcher antivirus profile settings.");
					}
					catch (Exception e)
					{
						logger.Log("Failed to set the system watcher antivirus profile with error: " + e);
					}
				}

				#endregion
			}
			else
			{
				logger.Log("Missing 'Protection' element in the Kaspersky policy.");
			}

			//	Task settings
			if (policy.Tasks != null)
			{
				try
				{
					// Each task profile needs its own element. A missing one is logged and skips
					// only that profile.
					if (policy.Tasks.Update == null)
						throw new Exception("Missing 'Updater' element in the Kaspersky policy.");

					Types.Profile.UpdaterProfile updaterProfile = ProfileAdapter.AdaptUpdaterProfile(policy.Tasks.Update);

					if (updaterProfile == null)
						throw new Exception("Failed to adapt the updater antivirus profile.");

					if (!Profiles.SetUpdaterProfile(updaterProfile))
						logger.Log("Cannot set one or more updater antivirus profile settings.");
				}
				catch (Exception e)
				{
					logger.Log("Failed to set the updater antivirus profile with error: " + e);
				}

				try
				{
					if (policy.Tasks.FullScan == null)
						throw new Exception("Missing 'FullScan' element in the Kaspersky policy.");

					Types.Profile.FullScanProfile fullScanProfile = ProfileAdapter.AdaptFullScanProfile(policy.Tasks.FullScan);

					if (fullScanProfile == null)
						throw new Exception("Failed to adapt the full scan antivirus profile.");

					if (!Profiles.SetFullScanProfile(fullScanProfile))
						logger.Log("Cannot set one or more full scan antivirus profile settings.");
				}
				catch (Exception e)
				{
					logger.Log("Failed to set the full scan antivirus profile with error: " + e);
				}

				try
				{
					if (policy.Tasks.CriticalAreaScan == null)
						throw new Exception("Missing 'CriticalAreaScan' element in the Kaspersky policy.");

					Types.Profile.CriticalAreasScanProfile criticalAreasScanProfile = ProfileAdapter.AdaptCriticalAreasScanProfile(policy.Tasks.CriticalAreaScan);

					if (criticalAreasScanProfile == null)
						throw new Exception("Failed to adapt the critical areas scan antivirus profile.");

					if (!Profiles.SetCriticalAreasScanProfile(criticalAreasScanProfile))
						logger.Log("Cannot set one or more critical areas scan antivirus profile settings.");
				}
				catch (Exception e)
				{
					logger.Log("Failed to set the full scan antivirus profile with error: " + e);
				}
			}
			else
			{
				logger.Log("Missing 'Tasks' element in the Kaspersky policy.");
			}



			//	Config settings
			if (policy.ConfigSettings != null)
			{
				try
				{
					//	Here we set the Kaspersky Agent's interface password.

					if (!string.IsNullOrWhiteSpace(policy.ConfigSettings.Password))
					{
						if (!Profiles.SetPassword(policy.ConfigSettings.Password, policy.ConfigSettings.Username))
							logger.Log("Cannot set the interface password.");
					}
					else
					{
						logger.Log("Failed to set the interface password. Password is null or empty.");
					}
				}
				catch (Exception e)
				{
					logger.Log("Failed to set the config settings profile with error: " + e);
				}
			}
			else
			{
				logger.Log("Missing 'ConfigSettings' element in the Kaspersky policy.");
			}

			//	Notification settings
			if (policy.NotificationSettings != null)
			{
				try
				{
					//	Here we set the number of days the update integrity
					//	check threshold is considered valid.

					int updateThreshold = policy.NotificationSettings.UpdateThreshold;

					//	Make sure we're not doing the update integrity check
					//	every time we execute GetAgentInfo, we leave the default
					//	of 2 days in place.
					if (updateThreshold == 0)
					{
						updateThreshold = -2;
					}
					else if (updateThreshold > 0)
					{
						updateThreshold *= -1;
					}

					daysToConsiderUpdateStillValid = updateThreshold;
				}
				catch (Exception e)
				{
					logger.Log("Failed to set the notification settings profile with error: " + e);
				}
			}
			else
			{
				logger.Log("Missing 'NotificationSettings' element in the Kaspersky policy.");
			}

			//	'Advanced' settings from the Kaspersky policy
			if (policy.Advanced != null)
			{
				try
				{
					// Display settings are adapted and then pushed through UpdateDisplayInterface.
					// A null adaptation is treated as failure and logged.
					Types.DisplayInterfaceSettings displayInterfaceSettings = ProfileAdapter.AdaptDisplayInterfaceSettings(policy.Advanced.DisplayInterfaceSettings);

					if (displayInterfaceSettings == null)
						throw new Exception("Failed to adapt the display interface settings.");

					if (!Profiles.UpdateDisplayInterface(displayInterfaceSettings))
						logger.Log("Failed to update display interface.");
				}
				catch (Exception e)
				{
					logger.Log("Failed to set the advanced settings with error: : " + e);
				}
			}
			else
			{
				logger.Log("Missing 'Advanced' element in the Kaspersky policy.");
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Dispose class, call deinitialize.
		/// </summary>
		public void Dispose()
		{
			if (disposed)
				return;

			// The flag is set before Deinitialize, so a throwing deinitialize is not retried by a
			// second Dispose call. Its exception is swallowed.
			disposed = true;

			try
			{
				Deinitialize();
			}
			catch { /* Ignore */ }
		}

		#endregion
		
		#region Utility Methods

		/// <summary>
		/// Get connector path.
		/// </summary>
		/// <returns></returns>
		internal static string GetConnectorPath()
		{
			// The candidate keys are tried in the order listed. GetConnectorVersion probes the
			// same keys in the same order and must stay in step with this list.
			return RegistryHelper.GetValue(
				"ConnectorDll",
				RegistryHelper.BuildConnectorPath("10.3.0.0"),
				RegistryHelper.BuildConnectorPath("10.2.4.0"),
				RegistryHelper.BuildConnectorPath("10.2.2.0")
			);
		}

		internal static string GetConnectorVersion()
		{
			// The first key with a non-blank ConnectorDll value wins. Null means none of the
			// listed entries was found.
			if (!string.IsNullOrWhiteSpace(RegistryHelper.GetValue("ConnectorDll", RegistryHelper.BuildConnectorPath("10.3.0.0"))))
				return "10.3.0.0";

			if (!string.IsNullOrWhiteSpace(RegistryHelper.GetValue("ConnectorDll", RegistryHelper.BuildConnectorPath("10.2.4.0"))))
				return "10.2.4.0";

			if (!string.IsNullOrWhiteSpace(RegistryHelper.GetValue("ConnectorDll", RegistryHelper.BuildConnectorPath("10.2.2.0"))))
				return "10.2.2.0";

			return null;
		}

		#endregion
	}
}
