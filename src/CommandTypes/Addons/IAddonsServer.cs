/*
 * Declares the WCF service contract through which a client drives antivirus add-ons on the
 * machine. It covers installing and removing each add-on, starting scans and updates, and reading
 * status. For the first vendor it also covers licenses, policy, proxy and files held in its
 * storage lists. Apart from Authenticate and Stop, every operation returns a type derived from
 * OperationResult, so a caller can check IsError and ErrorMessage on any reply. The two vendor
 * namespaces are imported because the parameter and reply types live there.
 */
using System.ServiceModel;
using ELLEDEX.Monitor.CommandTypes.Addons.Kaspersky;
using ELLEDEX.Monitor.CommandTypes.Addons.Webroot;
using ELLEDEX.Monitor.CommandTypes.Operations;

namespace ELLEDEX.Monitor.CommandTypes.Addons
{
    /// <summary>
    /// Required makes WCF reject an endpoint for this contract whose binding cannot keep a session;
    /// the named-pipe and TCP bindings in ServiceUtils both support sessions.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IAddonsServer
    {
        [OperationContract]
        void Authenticate();

        /// <summary>
        /// One-way, so the caller returns as soon as the message is sent and receives no result or
        /// fault; WCF accepts IsOneWay only on a void operation.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Stop();

        #region    Kaspersky

        /// <summary>
        /// licenseBytes travels as a byte array inside the message, so its size is bounded by the
        /// binding's MaxArrayLength quota. timeoutInMilliseconds is nullable and may be sent as
        /// null.
        /// </summary>
        [OperationContract]
        MaintenanceResult KasperskyInstall(string setupDir, bool serverInstallation, string username, string password, string uninstallPassword, byte[] licenseBytes, bool automaticallyReboot, int? timeoutInMilliseconds);

        /// <summary>
        /// Takes the same arguments as KasperskyInstall, in the same order, plus a trailing
        /// installDir.
        /// </summary>
        [OperationContract]
        MaintenanceResult KasperskyCustomInstall(string setupDir, bool serverInstallation, string username, string password, string uninstallPassword, byte[] licenseBytes, bool automaticallyReboot, int? timeoutInMilliseconds, string installDir);

        [OperationContract]
        MaintenanceResult KasperskyUninstall(string username, string password, string uninstallPassword, bool automaticallyReboot, int? timeoutInMilliseconds, string logFileName);

        [OperationContract]
        OperationResult KasperskySetConfigurationPassword(string username, string password);

        [OperationContract]
        OperationResult KasperskyInstallLicense(string username, string password, byte[] licenseBytes, int? timeoutInMilliseconds);

        [OperationContract]
        OperationResult KasperskyUninstallLicense(string username, string password, int? timeoutInMilliseconds);

        [OperationContract]
        OperationResult KasperskyInitialize();

        [OperationContract]
        OperationResult KasperskyDeinitialize();

        [OperationContract]
        BooleanResult KasperskyIsSP2UpdateAvailable();

        /// <summary>
        /// The policy bytes and both string arrays all arrive in one message, so large exclusion
        /// lists depend on the raised reader quotas of the binding.
        /// </summary>
        [OperationContract]
        OperationResult KasperskySetupPolicy(byte[] policyBytes, bool isServer, string[] scanExclusions, string[] trustedApplications);

        [OperationContract]
        OperationResult KasperskySetupProxy(ProxySettings proxySettings);

        [OperationContract]
        OperationResult KasperskyStartScan(ScanType scanType);

        [OperationContract]
        OperationResult KasperskyStopScan(ScanType scanType);

        [OperationContract]
        OperationResult KasperskyStopAllScans();

        [OperationContract]
        OperationResult KasperskyStartUpdate();

        [OperationContract]
        OperationResult KasperskyStopUpdate();

        /// <summary>
        /// ComponentType is a [Flags] enum, so enabledComponents may combine bits: FileAntivirus |
        /// Firewall is 0x01 | 0x10 = 0x11. IsProtectionActive and GetStatus take the same isServer
        /// and enabledComponents pair.
        /// </summary>
        [OperationContract]
        OperationResult KasperskySetProtection(bool enabled, bool isServer, ComponentType enabledComponents);

        /// <summary>
        /// fileId is a string, as is the Id of each StorageFile listed by
        /// KasperskyEnumerateFilesInStorage. FileStorageType numbers its members from 1, so a value
        /// of 0 names none of them.
        /// </summary>
        [OperationContract]
        OperationResult KasperskyExecuteStorageFileAction(string fileId, FileStorageType storageType, StorageFileAction actionType);

        [OperationContract]
        BooleanResult KasperskyIsInstalled();

        [OperationContract]
        BooleanResult KasperskyIsScanning();

        [OperationContract]
        BooleanResult KasperskyIsUpdating();

        [OperationContract]
        BooleanResult KasperskyIsProtectionActive(bool isServer, ComponentType enabledComponents);

        /// <summary>
        /// Qualified with its namespace because both imported vendor namespaces define a Status
        /// type, and the bare name would be ambiguous and fail to compile.
        /// </summary>
        [OperationContract]
        Kaspersky.Status KasperskyGetStatus(bool isServer, ComponentType enabledComponents);

        [OperationContract]
        StorageFiles KasperskyEnumerateFilesInStorage(FileStorageType storageType);

        [OperationContract]
        LicenseInformation KasperskyGetLicenseInformation();

        #endregion

        #region Webroot

        /// <summary>
        /// WCF carries the out value back in the reply message alongside the MaintenanceResult.
        /// </summary>
        [OperationContract]
        MaintenanceResult WebrootInstall(string setupDir, string keyCode, out string msiProductCode);

        [OperationContract]
        MaintenanceResult WebrootUninstall(string productCode, string logFileName);

        [OperationContract]
        OperationResult WebrootDeepScan();

        [OperationContract]
        OperationResult WebrootCleanup();

        [OperationContract]
        OperationResult WebrootUpdate();

        [OperationContract]
        BooleanResult WebrootIsInstalled();

        [OperationContract]
        Webroot.Status WebrootGetStatus();

        [OperationContract]
        Threats WebrootGetActiveThreats();

        [OperationContract]
        Threats WebrootGetHistoryThreats();

        /// <summary>
        /// Returns only the count; WebrootGetActiveThreats returns the full list.
        /// </summary>
        [OperationContract]
        IntegerResult WebrootGetActiveThreatsNumber();
        
        #endregion

        #region Bitdefender
        /// <summary>
        /// In this region install returns a plain OperationResult, while uninstall returns a
        /// BooleanResult whose Result field is read alongside IsError.
        /// </summary>
        [OperationContract]
        OperationResult BitdefenderInstall(string installerPath, string installerXmlPath);

        [OperationContract]
        BooleanResult BitdefenderUninstall();

        [OperationContract]
        BooleanResult BitdefenderIsInstalled();

        [OperationContract]
        BooleanResult BitdefenderIsUpToDate();

        [OperationContract]
        OperationResult BitdefenderStartUpdate();

        [OperationContract]
        OperationResult BitdefenderStartQuickScan();

        [OperationContract]
        OperationResult BitdefenderStartFullScan();

        #endregion
    }
}
