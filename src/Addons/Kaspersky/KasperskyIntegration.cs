/*
 * Wraps a native antivirus connector in a managed API. Initialize loads the connector file through
 * a new ManagedIntegration and gets a values factory. After that, the section, task, storage-file,
 * path and trace methods pass their calls to that integration, and the Create methods build typed
 * values from the factory. GetAgentInfo reads nested property sets and three scan task definitions
 * to build one AgentInfo snapshot. The event handlers turn raised events into Threat objects for
 * an optional sink, and search storage to map a file path to its storage id.
 */
using System;
using System.Collections.Generic;
using ELLEDEX.Monitor.Addons.Kaspersky.Interop;
using ELLEDEX.Monitor.Addons.Kaspersky.Interop.Types;
using ELLEDEX.Monitor.Addons.Kaspersky.Logging;
using ELLEDEX.Monitor.Addons.Kaspersky.Types;
using ELLEDEX.Monitor.Addons.Kaspersky.Utils;

namespace ELLEDEX.Monitor.Addons.Kaspersky
{
    class KasperskyIntegration : IDisposable
    {
        /// <summary>
        /// Required; the constructor throws for null, so the later null check in Initialize never
        /// finds null.
        /// </summary>
        readonly ILoggingFacade logger;
        /// <summary>
        /// May be null; every notification is sent with the null-conditional operator, so without a
        /// sink, events are dropped silently.
        /// </summary>
        readonly IKasperskyNotificationSink notificationSink;

        /// <summary>
        /// Only Initialize takes this lock; no other member is serialized by it.
        /// </summary>
        readonly object syncRoot = new object();
        /// <summary>
        /// Set to true only after the connector loads and a values factory is obtained, and cleared
        /// by Deinitialize so that Initialize can run again.
        /// </summary>
        bool initialized = false;
        /// <summary>
        /// Stays null until Initialize succeeds; the Create methods check it to refuse use before
        /// initialization.
        /// </summary>
        ManagedValuesFactory valuesFactory;
        /// <summary>
        /// Null until SetupIntegration first runs, and replaced rather than set to null on
        /// Deinitialize. Methods that forward to it throw NullReferenceException if called before
        /// Initialize.
        /// </summary>
        ManagedIntegration integration;

        /// <summary>
        /// The notification sink is optional, but the logger is not.
        /// </summary>
        public KasperskyIntegration(ILoggingFacade logger, IKasperskyNotificationSink notificationSink)
        {
            if (logger == null)
            {
                throw new ArgumentNullException(nameof(logger), "Invalid logger.");
            }

            this.logger = logger;
            this.notificationSink = notificationSink;
        }

        public ManagedParams GetSection(string sectionName)
        {
            return integration.GetSection(sectionName);
        }

        public void PutSection(string sectionName, ManagedParams section)
        {
            integration.PutSection(sectionName, section);
        }

        /// <summary>
        /// Takes the interop value from the action and the id from the component, so a null
        /// component is rejected here rather than inside the connector call.
        /// </summary>
        public void ExecuteActionOnTask(TaskAction action, Component component)
        {
            if (component == null)
            {
                throw new ArgumentNullException("component", "Invalid component id.");
            }

            integration.ExecuteActionOnComponent(action.InteropType, component.Id);
        }

        public ManagedTaskDefinition GetTaskDefinition(string id)
        {
            return integration.GetTaskDefinition(id);
        }

        public void PutTaskDefinition(ManagedTaskDefinition taskDefinition)
        {
            integration.PutTaskDefinition(taskDefinition);
        }

        public int GetTaskCompletion(string id)
        {
            return integration.GetTaskCompletion(id);
        }

        /// <summary>
        /// Translates the connector's task state into ComponentState; any state not listed maps to
        /// Failed, the same as RTS_FAILED.
        /// </summary>
        public ComponentState GetTaskStatus(string id)
        {
            var status = integration.GetTaskStatus(id);
            switch (status)
            {
                case TaskState.RTS_INACTIVE:
                    return ComponentState.Inactive;
                case TaskState.RTS_RUNNING:
                    return ComponentState.Running;
                case TaskState.RTS_SUSPENDED:
                    return ComponentState.Suspended;
                case TaskState.RTS_COMPLETED:
                    return ComponentState.Completed;
                case TaskState.RTS_FAILED:
                    return ComponentState.Failed;
                default:
                    return ComponentState.Failed;
            }
        }

        public List<string> GetTasksList()
        {
            return integration.GetTasksList();
        }

        /// <summary>
        /// Every Create method uses the same pattern: it throws if Initialize has not set the
        /// factory, and it turns a null from the factory into an exception, so callers never get
        /// null back.
        /// </summary>
        public ManagedParamsValue CreateParamsValue()
        {
            if (valuesFactory == null)
            {
                throw new Exception("Integration is not initialized.");
            }

            var paramsValue = valuesFactory.CreateParamsValue();
            if (paramsValue == null)
            {
                throw new Exception("Failed to create a params value.");
            }

            return paramsValue;
        }

        public ManagedIntValue CreateIntValue()
        {
            if (valuesFactory == null)
            {
                throw new Exception("Integration is not initialized.");
            }

            var intValue = valuesFactory.CreateIntValue();
            if (intValue == null)
            {
                throw new Exception("Failed to create an int value.");
            }

            return intValue;
        }

        public ManagedStringValue CreateStringValue()
        {
            if (valuesFactory == null)
            {
                throw new Exception("Integration is not initialized.");
            }

            var stringValue = valuesFactory.CreateStringValue();
            if (stringValue == null)
            {
                throw new Exception("Failed to create a string value.");
            }

            return stringValue;
        }

        public ManagedBoolValue CreateBoolValue()
        {
            if (valuesFactory == null)
            {
                throw new Exception("Integration is not initialized.");
            }

            var boolValue = valuesFactory.CreateBoolValue();
            if (boolValue == null)
            {
                throw new Exception("Failed to create a bool value.");
            }

            return boolValue;
        }

        public ManagedArrayValue CreateArrayValue()
        {
            if (valuesFactory == null)
            {
                throw new Exception("Integration is not initialized.");
            }

            var arrayValue = valuesFactory.CreateArrayValue();
            if (arrayValue == null)
            {
                throw new Exception("Failed to create an array value.");
            }

            return arrayValue;
        }

        public ManagedDateTimeValue CreateDateTimeValue()
        {
            if (valuesFactory == null)
            {
                throw new Exception("Integration is not initialized.");
            }

            var dateTimeValue = valuesFactory.CreateDateTimeValue();
            if (dateTimeValue == null)
            {
                throw new Exception("Failed to create a date time value.");
            }

            return dateTimeValue;
        }

        /// <summary>
        /// Gets raw params for each item in the given storage, skips null entries and wraps the
        /// rest as StorageFile objects. An empty storage gives an empty list.
        /// </summary>
        public List<StorageFile> EnumerateFilesInStorage(FileStorageType storageType)
        {
            if (storageType == null)
            {
                throw new ArgumentNullException(nameof(storageType), "Invalid storage type.");
            }

            List<StorageFile> storageFiles = new List<StorageFile>();

            List<ManagedParams> files = this.EnumerateItemsInFileStorage(storageType);
            foreach (ManagedParams file in files)
            {
                if (file != null)
                {
                    // The StorageFile is built from the params before they are disposed below.
                    storageFiles.Add(new StorageFile(file));
                    try
                    {
                        // Errors from disposing one item are ignored, so the listing goes on with
                        // the other items.
                        file.Dispose();
                    }
                    catch
                    {
                    }
                }
            }

            return storageFiles;
        }

        /// <summary>
        /// Checks all three arguments first; a blank or whitespace-only id is rejected with
        /// ArgumentNullException, just like a null id.
        /// </summary>
        public void ExecuteActionOnStorageFile(FileStorageType storageType, StorageFileAction storageFileAction, string fileId)
        {
            if (storageType == null)
            {
                throw new ArgumentNullException(nameof(storageType), "Invalid file storage type.");
            }

            if (storageFileAction == null)
            {
                throw new ArgumentNullException(nameof(storageFileAction), "Invalid storage file action.");
            }

            if (string.IsNullOrWhiteSpace(fileId))
            {
                throw new ArgumentNullException(nameof(fileId), "Invalid file identifier.");
            }

            integration.ExecuteActionOnStorageFile(storageType.InteropType, storageFileAction.InteropType, fileId);
        }

        /// <summary>
        /// Builds an AgentInfo from the application properties. The update-info set, the
        /// seamless-update set, its update array and the three scan task definitions are required,
        /// and a missing one throws. The licence set is optional, so its fields may stay unset.
        /// Each native object is disposed by its using block as soon as it has been read.
        /// </summary>
        public AgentInfo GetAgentInfo(int daysToConsiderUpdateStillValid)
        {
            using (ManagedParams appProperties = integration.GetApplicationProperties())
            {
                if (appProperties == null)
                {
                    throw new Exception(string.Format("Cannot get {0} application properties.", "Jalnelin Antivirus"));
                }

                AgentInfo agentInfo = new AgentInfo();

                using (ManagedParams updateInformation = appProperties.GetParamsValue("KLCONN_UPDATE_INFO_1"))
                {
                    if (updateInformation == null)
                    {
                        throw new Exception("Failed to get valid update information.");
                    }

                    agentInfo.ProductName = updateInformation.GetStringValue("DisplayName");
                    agentInfo.InstallTime = updateInformation.GetDateTimeValue("InstallTime");
                    agentInfo.ProductVersion = updateInformation.GetStringValue("ProdVersion");

                    agentInfo.LastVirusDefinitionUpdateTime = updateInformation.GetDateTimeValue("LastUpdateTime");
                    agentInfo.VirusDefinitionReleaseTime = updateInformation.GetDateTimeValue("BaseDate");
                    // A missing release date always counts as not up to date.
                    if (agentInfo.VirusDefinitionReleaseTime.HasValue)
                    {
                        agentInfo.VirusDefinitionsUpToDate = (agentInfo.VirusDefinitionReleaseTime.Value > DateTime.UtcNow.AddDays(daysToConsiderUpdateStillValid));
                    }
                    else
                    {
                        agentInfo.VirusDefinitionsUpToDate = false;
                    }
                }

                using (ManagedParams seamlessUpdateInformation = appProperties.GetParamsValue("KLCONN_SEAMLESS_UPD_INFO_1"))
                {
                    if (seamlessUpdateInformation == null)
                    {
                        throw new Exception("Failed to get valid seamless update information.");
                    }

                    using (ManagedArrayValue updates = seamlessUpdateInformation.GetArrayValue("upddescr"))
                    {
                        if (updates == null)
                        {
                            throw new Exception("Failed to get a valid list of updates.");
                        }

                        // Only the last entry is read. With 3 entries, index 2 supplies
                        // LastUpdateTime. An empty array leaves LastUpdateTime unset and does not
                        // throw.
                        int updatesCount = updates.GetSize();
                        if (updatesCount > 0)
                        {
                            using (ManagedParams lastUpdate = updates.GetParamsValue(updatesCount - 1))
                            {
                                if (lastUpdate == null)
                                {
                                    throw new Exception("Got an invalid update entry.");
                                }

                                agentInfo.LastUpdateTime = lastUpdate.GetDateTimeValue("installtime");
                            }
                        }
                    }
                }

                using (ManagedTaskDefinition fullScanTask = this.GetTaskDefinition(Component.ScanTasks.FullScan.Id))
                {
                    if (fullScanTask == null)
                    {
                        throw new Exception("Could not get the full scan task.");
                    }

                    // The as DateTime? conversion gives null instead of throwing when the
                    // scheduler returns no DateTime.
                    agentInfo.NextFullScanTime = fullScanTask.TaskScheduler.GetNextExecutionTime() as DateTime?;
                    agentInfo.LastFullScanTime = fullScanTask.TaskScheduler.GetLastExecutionTime() as DateTime?;
                }

                using (ManagedTaskDefinition criticalAreasScanTask = this.GetTaskDefinition(Component.ScanTasks.CriticalAreasScan.Id))
                {
                    if (criticalAreasScanTask == null)
                    {
                        throw new Exception("Could not get the critical areas scan task.");
                    }

                    agentInfo.LastCriticalAreasScanTime = criticalAreasScanTask.TaskScheduler.GetLastExecutionTime() as DateTime?;
                }

                using (ManagedTaskDefinition vulnerabilityScanTask = this.GetTaskDefinition(Component.ScanTasks.VulnerabilityScan.Id))
                {
                    if (vulnerabilityScanTask == null)
                    {
                        throw new Exception("Could not get the vulnerability scan task.");
                    }

                    agentInfo.LastVulnerabilityScanTime = vulnerabilityScanTask.TaskScheduler.GetLastExecutionTime() as DateTime?;
                }

                // Unlike the update sections, missing licence data is skipped instead of raising
                // an error; each key is read only when present.
                using (ManagedParams licenseInformation = appProperties.GetParamsValue("KLCONN_LIC_INFO_1"))
                {
                    if (licenseInformation != null)
                    {
                        using (ManagedParams currentLicenseInfo = licenseInformation.GetParamsValue("CurrentKey"))
                        {
                            if (currentLicenseInfo != null)
                            {
                                agentInfo.CurrentLicenseSerialNumber = currentLicenseInfo.GetStringValue("KLLIC_SERIAL");
                                agentInfo.CurrentLicenseExpirationTime = currentLicenseInfo.GetDateTimeValue("KLLIC_LIMIT_DATE");
                                // A licence is valid only when it has an expiry time later than
                                // the current UTC time. An expiry one day in the past, or no
                                // expiry at all, gives false.
                                agentInfo.CurrentLicenseValid = agentInfo.CurrentLicenseExpirationTime.HasValue && agentInfo.CurrentLicenseExpirationTime.Value > DateTime.UtcNow;
                            }
                        }

                        using (ManagedParams nextLicenseInfo = licenseInformation.GetParamsValue("NextKey"))
                        {
                            if (nextLicenseInfo != null)
                            {
                                agentInfo.NextLicenseSerialNumber = nextLicenseInfo.GetStringValue("KLLIC_SERIAL");
                                agentInfo.NextLicenseExpirationTime = nextLicenseInfo.GetDateTimeValue("KLLIC_LIMIT_DATE");
                                agentInfo.NextLicenseValid = agentInfo.NextLicenseExpirationTime.HasValue && agentInfo.NextLicenseExpirationTime.Value > DateTime.UtcNow;
                            }
                        }
                    }
                }

                return agentInfo;
            }
        }

        /// <summary>
        /// Loads the connector once under the lock. A second call logs a message and returns
        /// without reloading. Argument and file checks run before that test, so an invalid name
        /// still throws even when already initialized.
        /// </summary>
        public void Initialize(string connectorFileName)
        {
            lock (syncRoot)
            {
                if (string.IsNullOrWhiteSpace(connectorFileName))
                {
                    throw new ArgumentNullException(nameof(connectorFileName), "Invalid connector file name.");
                }

                if (!System.IO.File.Exists(connectorFileName))
                {
                    throw new ArgumentException(string.Format("{0} is not installed or the connector is missing.", "Jalnelin Antivirus"));
                }

                if (initialized)
                {
                    if (logger != null)
                    {
                        logger.Log(string.Format("{0} is already initialized.", "Jalnelin Antivirus"));
                    }

                    return;
                }

                // Disposes any earlier integration and creates a new one before loading.
                this.SetupIntegration();

                bool shouldRetry = false;

                // Retries at most once. If the first attempt throws
                // FailedToCreateConnectorException, it waits one second, sets shouldRetry and
                // loops. A second failure of any kind, or any other exception on the first try, is
                // rethrown. A success clears shouldRetry and ends the loop. The integration object
                // is reused between the two attempts.
                do
                {
                    // The version is fetched again on each attempt, and a blank result throws
                    // outside the try, so it is never retried.
                    var version = KasperskyManager.GetConnectorVersion();
                    if (string.IsNullOrWhiteSpace(version))
                    {
                        throw new Exception(string.Format("Can't get the {0} connector version.", "Jalnelin Antivirus"));
                    }

                    // The connector is loaded with its containing directory as well as the full
                    // file path.
                    var directoryName = System.IO.Path.GetDirectoryName(connectorFileName);

                    try
                    {
                        // A nonzero return code means the load failed.
                        if (integration.Initialize(directoryName, connectorFileName, version, 60) != 0)
                        {
                            throw new Exception(string.Format(@"Failed to load the {0} connector from '{1}'.", "Jalnelin Antivirus", connectorFileName));
                        }

                        valuesFactory = integration.CreateValuesFactory();
                        if (valuesFactory == null)
                        {
                            throw new Exception(string.Format("Failed to get a valid {0} values factory.", "Jalnelin Antivirus"));
                        }

                        // initialized is set only after both the load and the factory succeed, so
                        // a failure leaves the object uninitialized.
                        initialized = true;
                        shouldRetry = false;
                    }
                    catch (Exception ex)
                    {
                        if (ex is FailedToCreateConnectorException && !shouldRetry)
                        {
                            System.Threading.Thread.Sleep((int)TimeSpan.FromSeconds(1).TotalMilliseconds);
                            shouldRetry = true;
                        }
                        else
                        {
                            // Only the message of the original exception is carried into the new
                            // one.
                            throw new Exception(ex.Message);
                        }
                    }
                }
                while (shouldRetry);
            }
        }

        /// <summary>
        /// Does nothing when not initialized. Otherwise it clears the flag and swaps in a new
        /// integration, disposing the old one, and ignores errors from that swap.
        /// </summary>
        public void Deinitialize()
        {
            if (!initialized)
            {
                return;
            }

            initialized = false;
            try
            {
                this.SetupIntegration();
            }
            catch
            {
            }
        }

        /// <summary>
        /// An empty or whitespace-only log file name is rejected before the call reaches the
        /// integration.
        /// </summary>
        public void StartTrace(int logLevel, string logFileName)
        {
            if (string.IsNullOrWhiteSpace(logFileName))
            {
                throw new ArgumentNullException(nameof(logFileName), "Invalid log file name when starting trace.");
            }

            integration.StartTrace(logLevel, logFileName);
        }

        public void StopTrace()
        {
            integration.StopTrace();
        }

        /// <summary>
        /// Runs Deinitialize and discards any exception, so disposing never throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.Deinitialize();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a raised connector event into the matching notification. raiseTime is unboxed to
        /// DateTime, so a value of another type throws and is caught below. Every exception is
        /// swallowed, so an event that fails to parse or convert yields no notification. Event
        /// types not listed fall through silently.
        /// </summary>
        void Integration_OnEvent(string eventId, ManagedParams eventBody, ValueType raiseTime)
        {
            try
            {
                DateTime detectionTime = (DateTime)raiseTime;
                EventType parsedEventType = EventType.Parse(eventId);
                if (parsedEventType == null)
                {
                    throw new Exception("Cannot parse the event type.");
                }

                // The three detection events need an event body. The deletion and quarantine
                // events below pass the body through even when it is null.
                if (parsedEventType == EventType.VirusFound)
                {
                    if (eventBody == null)
                    {
                        throw new Exception(string.Format("Missing event body for {0} event.", parsedEventType.Name));
                    }

                    // The lookup method is passed as a delegate, so the Threat can resolve a
                    // storage id for its file path.
                    notificationSink?.VirusFound(new Threat(eventBody, ThreatType.Virus, detectionTime, this.FindObjectIdForStorageFilePath));
                }
                else if (parsedEventType == EventType.InfectedObjectFound)
                {
                    if (eventBody == null)
                    {
                        throw new Exception(string.Format("Missing event body for {0} event.", parsedEventType.Name));
                    }

                    notificationSink?.InfectedObjectFound(new Threat(eventBody, ThreatType.InfectedObject, detectionTime, this.FindObjectIdForStorageFilePath));
                }
                else if (parsedEventType == EventType.SuspiciousObjectFound)
                {
                    if (eventBody == null)
                    {
                        throw new Exception(string.Format("Missing event body for {0} event.", parsedEventType.Name));
                    }

                    notificationSink?.SuspiciousObjectFound(new Threat(eventBody, ThreatType.SuspiciousObject, detectionTime, this.FindObjectIdForStorageFilePath));
                }
                else if (parsedEventType == EventType.ObjectDeleted)
                {
                    notificationSink?.ObjectDeleted(new Threat(eventBody, ThreatType.DeletedObject, detectionTime, this.FindObjectIdForStorageFilePath));
                }
                else if (parsedEventType == EventType.ObjectQuarantined)
                {
                    notificationSink?.ObjectQuarantined(new Threat(eventBody, ThreatType.QuarantiedObject, detectionTime, this.FindObjectIdForStorageFilePath));
                }
                else if (parsedEventType == EventType.ObjectRemovedFromQuarantine)
                {
                    notificationSink?.ObjectRemovedFromQuarantine(new Threat(eventBody, ThreatType.ObjectedDeletedFromQuarantine, detectionTime, this.FindObjectIdForStorageFilePath));
                }
                else if (parsedEventType == EventType.ObjectRestoredFromQuarantine)
                {
                    notificationSink?.ObjectRestoredFromQuarantine(new Threat(eventBody, ThreatType.ObjectRestoredFromQuarantine, detectionTime, this.FindObjectIdForStorageFilePath));
                }
                else if (parsedEventType == EventType.UserMadeChanges)
                {
                    // This event carries only the time; the body is not used.
                    notificationSink?.UserMadeChanges(detectionTime);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The cast runs outside any try, so a raiseTime that is not a DateTime throws to whoever
        /// raised the event.
        /// </summary>
        void Integration_OnApplicationPropertiesChange(ValueType raiseTime)
        {
            notificationSink?.ApplicationPropertiesChanged((DateTime)raiseTime);
        }

        /// <summary>
        /// Searches every storage type in order and returns the id of the first file whose name
        /// matches exactly; string.Equals here is ordinal and case-sensitive. Each lookup lists the
        /// whole of every storage. A blank path, or no match, returns null.
        /// </summary>
        string FindObjectIdForStorageFilePath(string storageFilePath)
        {
            if (string.IsNullOrWhiteSpace(storageFilePath))
            {
                return null;
            }

            foreach (FileStorageType type in FileStorageType.All.Value)
            {
                if (type != null)
                {
                    List<StorageFile> storageFiles = this.EnumerateFilesInStorage(type);
                    if (storageFiles != null)
                    {
                        foreach (StorageFile storageFile in storageFiles)
                        {
                            if (storageFilePath.Equals(storageFile.FileName))
                            {
                                return storageFile.Id;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Private helper that repeats the null check so it can be called on its own, and returns
        /// the connector's raw params, which the caller must dispose.
        /// </summary>
        List<ManagedParams> EnumerateItemsInFileStorage(FileStorageType storageType)
        {
            if (storageType == null)
            {
                throw new ArgumentNullException(nameof(storageType), "Invalid file storage type.");
            }

            return integration.EnumerateItemsInFileStorage(storageType.InteropType);
        }

        /// <summary>
        /// Creates a new integration; errors from disposing the previous one are ignored, so the
        /// replacement always happens.
        /// </summary>
        void SetupIntegration()
        {
            if (integration != null)
            {
                try
                {
                    integration.Dispose();
                }
                catch
                {
                }
            }

            integration = new ManagedIntegration();
        }

        /// <summary>
        /// Passes the call to the integration, so it needs Initialize first, like DecodePath.
        /// </summary>
        public string EncodePath(string path)
        {
            return integration.EncodePath(path);
        }

        public string DecodePath(string path)
        {
            return integration.DecodePath(path);
        }
    }
}
