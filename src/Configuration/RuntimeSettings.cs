/*
 * Stores the agent's settings as values under one HKEY_LOCAL_MACHINE key. Bools, ints and
 * priorities are DWORDs, text is a string value, and the module list is a multi-string. Every get
 * opens the key for reading and every set creates it if needed, so nothing is cached and two reads
 * can differ if another process writes between them. A missing key reads like a missing value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Microsoft.Win32;
using ELLEDEX.Monitor.Types;

namespace ELLEDEX.Monitor.Configuration
{
    /// <summary>
    /// The agent's settings, kept in the registry under HKEY_LOCAL_MACHINE\SOFTWARE\ and the product's
    /// name. Each property reads or writes its value at once; a value never written reads as its
    /// type's default.
    /// </summary>
    public static class RuntimeSettings
    {
        /// <summary>
        /// Only the product name varies the path; every read and write uses this one key.
        /// </summary>
        private const string KeyPath = @"SOFTWARE\" + GlobalBuildConfig.PathSafeProductName;

        /// <summary>
        /// Stored as DWORD 1 or 0; any nonzero DWORD reads as true.
        /// </summary>
        public static bool MonitorERA
        {
            get { return GetBool("MonitorERA"); }
            set { SetBool("MonitorERA", value); }
        }

        public static string ERAServerName
        {
            get { return GetString("ERAServerName"); }
            set { SetString("ERAServerName", value); }
        }

        public static bool ERAWindowsAuthentication
        {
            get { return GetBool("ERAWindowsAuthentication"); }
            set { SetBool("ERAWindowsAuthentication", value); }
        }

        public static string ERADomain
        {
            get { return GetString("ERADomain"); }
            set { SetString("ERADomain", value); }
        }

        public static string ERAUsername
        {
            get { return GetString("ERAUsername"); }
            set { SetString("ERAUsername", value); }
        }

        /// <summary>
        /// Kept as a string value like the others; an unset value reads null.
        /// </summary>
        public static string ERAPassword
        {
            get { return GetString("ERAPassword"); }
            set { SetString("ERAPassword", value); }
        }

        /// <summary>
        /// A port never written reads 0.
        /// </summary>
        public static int ERAPort
        {
            get { return GetInt("ERAPort"); }
            set { SetInt("ERAPort", value); }
        }

        public static bool SendNotificationOnERAClientThreat
        {
            get { return GetBool("SendNotificationOnERAClientThreat"); }
            set { SetBool("SendNotificationOnERAClientThreat", value); }
        }

        public static bool EnableAutotask
        {
            get { return GetBool("EnableAutotask"); }
            set { SetBool("EnableAutotask", value); }
        }

        /// <summary>
        /// The id and the name are separate values, and setting one does not change the other.
        /// </summary>
        public static string AutotaskAccountId
        {
            get { return GetString("AutotaskAccountId"); }
            set { SetString("AutotaskAccountId", value); }
        }

        public static string AutotaskAccountName
        {
            get { return GetString("AutotaskAccountName"); }
            set { SetString("AutotaskAccountName", value); }
        }

        public static string AutotaskQueueId
        {
            get { return GetString("AutotaskQueueId"); }
            set { SetString("AutotaskQueueId", value); }
        }

        public static string AutotaskQueueName
        {
            get { return GetString("AutotaskQueueName"); }
            set { SetString("AutotaskQueueName", value); }
        }

        public static string AutotaskUsername
        {
            get { return GetString("AutotaskUsername"); }
            set { SetString("AutotaskUsername", value); }
        }

        public static string AutotaskPassword
        {
            get { return GetString("AutotaskPassword"); }
            set { SetString("AutotaskPassword", value); }
        }

        /// <summary>
        /// Each of these four flags is its own DWORD and reads false until written.
        /// </summary>
        public static bool AutotaskCreateCriticalTickets
        {
            get { return GetBool("AutotaskCreateCriticalTickets"); }
            set { SetBool("AutotaskCreateCriticalTickets", value); }
        }

        public static bool AutotaskCreateElevatedTickets
        {
            get { return GetBool("AutotaskCreateElevatedTickets"); }
            set { SetBool("AutotaskCreateElevatedTickets", value); }
        }

        public static bool AutotaskCreateNormalTickets
        {
            get { return GetBool("AutotaskCreateNormalTickets"); }
            set { SetBool("AutotaskCreateNormalTickets", value); }
        }

        public static bool AutotaskCreateLowTickets
        {
            get { return GetBool("AutotaskCreateLowTickets"); }
            set { SetBool("AutotaskCreateLowTickets", value); }
        }

        public static bool MonitorStorageCraft
        {
            get { return GetBool("MonitorStorageCraft"); }
            set { SetBool("MonitorStorageCraft", value); }
        }

        public static bool SendNotificationOnStorageCraftFailedBackups
        {
            get { return GetBool("SendNotificationOnStorageCraftFailedBackups"); }
            set { SetBool("SendNotificationOnStorageCraftFailedBackups", value); }
        }

        public static bool SendNotificationOnStorageCraftSuccessfulBackups
        {
            get { return GetBool("SendNotificationOnStorageCraftSuccessfulBackups"); }
            set { SetBool("SendNotificationOnStorageCraftSuccessfulBackups", value); }
        }

        public static bool SendNotificationOnStorageCraftLicenseExpiration
        {
            get { return GetBool("SendNotificationOnStorageCraftLicenseExpiration"); }
            set { SetBool("SendNotificationOnStorageCraftLicenseExpiration", value); }
        }

        /// <summary>
        /// Stored as the enum's integer. The getter casts back without checking, so a value outside
        /// the enum's members still reads.
        /// </summary>
        public static Priority PrioritySendNotificationOnStorageCraftFailedBackups
        {
            get { return GetPriority("PrioritySendNotificationOnStorageCraftFailedBackups"); }
            set { SetPriority("PrioritySendNotificationOnStorageCraftFailedBackups", value); }
        }

        public static Priority PrioritySendNotificationOnStorageCraftSuccessfulBackups
        {
            get { return GetPriority("PrioritySendNotificationOnStorageCraftSuccessfulBackups"); }
            set { SetPriority("PrioritySendNotificationOnStorageCraftSuccessfulBackups", value); }
        }

        public static Priority PrioritySendNotificationOnStorageCraftLicenseExpiration
        {
            get { return GetPriority("PrioritySendNotificationOnStorageCraftLicenseExpiration"); }
            set { SetPriority("PrioritySendNotificationOnStorageCraftLicenseExpiration", value); }
        }

        public static int StorageCraftLicenseExpirationThreshold
        {
            get { return GetInt("StorageCraftLicenseExpirationThreshold"); }
            set { SetInt("StorageCraftLicenseExpirationThreshold", value); }
        }

        public static bool MonitorWSUS
        {
            get { return GetBool("MonitorWSUS"); }
            set { SetBool("MonitorWSUS", value); }
        }

        public static bool WSUSIncludeDownstreamComputers
        {
            get { return GetBool("WSUSIncludeDownstreamComputers"); }
            set { SetBool("WSUSIncludeDownstreamComputers", value); }
        }

        public static bool SendNotificationOnWSUSSynchronization
        {
            get { return GetBool("SendNotificationOnWSUSSynchronization"); }
            set { SetBool("SendNotificationOnWSUSSynchronization", value); }
        }

        public static Priority PrioritySendNotificationOnWSUSSynchronization
        {
            get { return GetPriority("PrioritySendNotificationOnWSUSSynchronization"); }
            set { SetPriority("PrioritySendNotificationOnWSUSSynchronization", value); }
        }

        public static string CustomServerAddress
        {
            get { return GetString("CustomServerAddress"); }
            set { SetString("CustomServerAddress", value); }
        }

        /// <summary>
        /// The proxy of the agent's web requests, from the value ProxyAddress (for example
        /// http://proxy:8080); null, no proxy, when none is set.
        /// </summary>
        public static WebProxy ProxySettings
        {
            // Read-only here. A whitespace or unset value gives null, and any other text is passed
            // to WebProxy, which throws if it is not a valid address.
            get
            {
                string address = GetString("ProxyAddress");
                return string.IsNullOrWhiteSpace(address) ? null : new WebProxy(address);
            }
        }

        /// <summary>
        /// The modules recorded as installed, one "id|version" string each.
        /// </summary>
        public static ICollection<InstalledServerModule> InstalledServerModules
        {
            get
            {
                // A missing value gives an empty list. The entry 3|1.2.0 yields Id 3 and Version
                // 1.2.0. An entry without | throws IndexOutOfRangeException, a non-numeric id
                // throws FormatException, and text after a second | is dropped.
                var entries = (string[])GetValue("InstalledServerModules") ?? new string[0];
                return entries.Select(entry => entry.Split('|'))
                    .Select(parts => new InstalledServerModule { Id = int.Parse(parts[0]), Version = parts[1] })
                    .ToList();
            }
            set
            {
                // Replaces the whole list; a null collection throws before anything is written.
                SetValue("InstalledServerModules", value.Select(module => module.Id + "|" + module.Version).ToArray(), RegistryValueKind.MultiString);
            }
        }

        private static object GetValue(string name)
        {
            // OpenSubKey opens the key read-only and returns null when it is missing.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyPath))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        private static void SetValue(string name, object value, RegistryValueKind kind)
        {
            // CreateSubKey makes the key on the first write. Without write access to
            // HKEY_LOCAL_MACHINE it throws and nothing is stored.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value, kind);
            }
        }

        private static bool GetBool(string name)
        {
            // Any nonzero value counts as true, so a stored 2 reads as true and writes back as 1.
            return GetInt(name) != 0;
        }

        private static void SetBool(string name, bool value)
        {
            SetInt(name, value ? 1 : 0);
        }

        private static int GetInt(string name)
        {
            // A missing value becomes a boxed 0. A DWORD converts directly and a numeric string
            // such as "12" converts to 12, while other text throws FormatException.
            return Convert.ToInt32(GetValue(name) ?? 0);
        }

        private static void SetInt(string name, int value)
        {
            SetValue(name, value, RegistryValueKind.DWord);
        }

        private static string GetString(string name)
        {
            // A missing value gives null. A value under this name with a non-string kind, such as
            // a DWORD, throws InvalidCastException.
            return (string)GetValue(name);
        }

        private static void SetString(string name, string value)
        {
            // Null is written as an empty string because the registry write rejects null, so such
            // a value then reads back as empty text, not null.
            SetValue(name, value ?? string.Empty, RegistryValueKind.String);
        }

        private static Priority GetPriority(string name)
        {
            // There is no range check: a stored 7 reads as (Priority)7 whatever members Priority
            // has.
            return (Priority)GetInt(name);
        }

        private static void SetPriority(string name, Priority value)
        {
            // Priorities are kept as the enum's integer, so reordering Priority's members changes
            // what stored values mean.
            SetInt(name, (int)value);
        }
    }
}
