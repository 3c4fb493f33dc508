/*
 * Carries license and machine details as plain public fields with no logic, so nothing keeps the
 * expiry and activation flags consistent with each other.
 */
namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types
{
    public class LicenseInformation
    {
        public string ActivationKey;

        public string ComputerRole;

        public string CustomerName;

        /// <summary>
        /// Nullable so that an absent day count can be told apart from zero; no code here derives
        /// it from IsExpired or the reverse.
        /// </summary>
        public int? DaysLeft;

        public string HardwareId;

        public bool IsExpired;

        public bool IsLicenseActive;

        public bool IsMSP;

        public bool IsSiteLicense;

        public string KeyVersion;

        public string MachineID;

        public string MachineName;

        public string Organization;

        public string OSLanguageID;

        public string OSVersion;

        public string ProductLanguage;

        public bool RemoteActivation;

        public string SerialNumber;

        public string UninstallCode;

        public string Username;

        public string VMType;
    }
}
