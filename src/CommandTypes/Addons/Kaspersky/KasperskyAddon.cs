using System;
using System.Collections.Generic;
using ELLEDEX.Monitor.CommandTypes.Operations;

namespace ELLEDEX.Monitor.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// Values start at 1, so a default of 0 is not a valid storage type.
    /// </summary>
    public enum FileStorageType
    {
        /// <summary>
        /// List of currently found, but not yet processed infected files, 
        /// infected and suspicious objects that were not treated by the Anti-Virus.
        /// </summary>
        ActiveThreats = 1,

        /// <summary>
        /// List of all quarantined objects and the storage where they are placed.
        /// </summary>
        Quarantine,

        /// <summary>
        /// Contains copies of the infected files that were processed during 
        /// the Anti-Virus operation.
        /// </summary>
        Backup,
    }

    public enum StorageFileStatus
    {
        /// <summary>
        /// Values start at 1, and Unknown is pinned to 999 so that new statuses can be added before
        /// it without changing its number.
        /// </summary>
        Infected = 1,
        Warning,
        Suspicious,
        InsertedByUser,
        FalseAlarm,
        Disinfected,
        Clean,
        PasswordProtected,
        Deleted,
        PendingSubmissionToKasperskyLabs,
        Unknown = 999,
    }

    public enum StorageFileAction
    {
        /// <summary>
        /// Values start at 0, so an unset field means Scan.
        /// </summary>
        Scan,
        Delete,
        Restore,
        DeleteFromList,
        ExcludeFromScan
    }

    public enum ScanType 
    {
        Full,
        CriticalAreas,
        Vulnerability,
    }

    /// <summary>
    /// The bits can be combined, for example FileAntivirus | Firewall gives 0x11. Default sits at
    /// bit 30, apart from the component bits.
    /// </summary>
    [Flags]
    public enum ComponentType
    {
        None = 0x0,
        FileAntivirus = 0x00000001,
        MailAntivirus = 0x00000002,
        WebAntivirus = 0x00000004,
        IMAntivirus = 0x00000008,
        Firewall = 0x00000010,
        NetworkAttackBlocker = 0x00000020,
        SystemWatcher = 0x00000040,
        Updater = 0x00000080,
        FullScan = 0x00000100,
        CriticalAreasScan = 0x00000200,
        CustomScan = 0x00000400,
        VulnerabilityScan = 0x00000800,
        Default = 0x40000000
    }

    public class Status : OperationResult
    {
        public bool Installed;
        public bool Scanning;
        public bool Updating;
        public bool RebootPending;

        // license issues
        public bool ProtectionDisabled;
        public bool LicenseExpired;
        public bool VirusDefinitionsOutOfDate;

        // an update is available
        public bool UpgradeAvailable;
    }

    public class StorageFile
    {
        public string Id;
        public DateTime? StoreTime;
        public string FileName;
        public string Description;
        public StorageFileStatus Status;
        public string VirusName;
    }

    public class StorageFiles : OperationResult
    {
        public List<StorageFile> Files;
    }

    public class LicenseInformation : OperationResult
    {
        public bool CurrentLicenseValid;
        public string CurrentLicenseSerialNumber;
        public DateTime? CurrentLicenseExpiration;

        /// <summary>
        /// NextLicenseValid is nullable, so null can mean there is no next licence, as distinct
        /// from an invalid one.
        /// </summary>
        public bool? NextLicenseValid;
        public string NextLicenseSerialNumber;
        public DateTime? NextLicenseExpiration;
    }

    public class ProxySettings
    {
        public bool UseProxy;
        public bool UseSystemProxy;
        public string Hostname;
        /// <summary>
        /// Port is read only when UseProxy is true and UseSystemProxy is false.
        /// </summary>
        public int Port;
        public bool UseAuthentication;
        public string ProxyUsername;
        public string ProxyPassword;
    }
}
