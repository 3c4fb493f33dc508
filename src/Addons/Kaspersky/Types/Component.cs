/*
 * Defines a fixed catalogue of protection modules and scan tasks. Each entry is an immutable
 * Component that carries an id, a display name and the name of the container holding its settings.
 * The constructor is private, so callers pick instances from the static fields of Modules and
 * ScanTasks, or from the arrays grouped from those fields. The top-level All joins both
 * catalogues. CreateUnknownComponent builds a component for any other id, using the default
 * display name and settings container.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Types
{
    using System;
    using System.Linq;

    /// <summary>
    /// see: http://fileadmin-q.kaspersky.ru/resource/03/HTML//help/kes8w_mp2_eng/got/state/40/state_id/0/
    /// </summary>
    public class Component
    {
        /// <summary>
        /// Static fields here initialize in textual order, so the arrays below must stay after the
        /// components they list; otherwise they would hold nulls.
        /// </summary>
        public static class Modules
        {
            public static readonly Component FileAntivirus = new Component("File_Monitoring", "File Anti-Virus");

            public static readonly Component MailAntivirus = new Component("Mail_Monitoring", "Mail Anti-Virus");

            /// <summary>
            /// Web Anti-Virus is the only entry whose settings container is "profiles" instead of
            /// the default "settings".
            /// </summary>
            public static readonly Component WebAntivirus = new Component("Web_Monitoring", "Web Anti-Virus", "profiles");

            public static readonly Component IMAntivirus = new Component("IM_Monitoring", "IM Anti-Virus");

            /// <summary>
            /// No display name is given, so the constructor falls back to the id, and DisplayName
            /// and ToString both return "Firewall".
            /// </summary>
            public static readonly Component Firewall = new Component("Firewall");

            public static readonly Component NetworkAttackBlocker = new Component("ids", "Network Attack Blocker");

            public static readonly Component SystemWatcher = new Component("sw2", "System Watcher");

            public static readonly Component Updater = new Component("Updater", "Updater");

            public static readonly Component[] ServerProtectionComponents =
            {
                FileAntivirus
            };

            public static readonly Component[] AllProtectionComponents =
            {
                FileAntivirus,
                MailAntivirus,
                WebAntivirus,
                IMAntivirus,
                NetworkAttackBlocker,
                SystemWatcher
            };

            /// <summary>
            /// Refers to the same array instance as AllProtectionComponents, so a change to one
            /// array's elements shows up in both.
            /// </summary>
            public static readonly Component[] WorkstationProtectionComponents = AllProtectionComponents;

            public static readonly Component[] All = { FileAntivirus, MailAntivirus, WebAntivirus, IMAntivirus, Firewall, NetworkAttackBlocker, SystemWatcher, Updater };
        }

        public static class ScanTasks
        {
            public static readonly Component FullScan = new Component("Scan_My_Computer", "Full Scan");

            public static readonly Component CriticalAreasScan = new Component("Scan_Startup", "Critical Areas Scan");

            public static readonly Component CustomScan = new Component("Scan_Objects", "Custom Scan");

            public static readonly Component VulnerabilityScan = new Component("VulnsScan2", "Vulnerability Scan");

            public static readonly Component[] All = { FullScan, CriticalAreasScan, CustomScan, VulnerabilityScan };
        }

        /// <summary>
        /// Built on the first read of Value: the eight modules followed by the four scan tasks,
        /// twelve components in all.
        /// </summary>
        public static readonly Lazy<Component[]> All = new Lazy<Component[]>(() => Modules.All.Concat(ScanTasks.All).ToArray());

        /// <summary>
        /// A blank display name falls back to the id, so new Component("ids") yields DisplayName
        /// "ids" and SettingsContainer "settings". A blank or whitespace id or settings container
        /// throws ArgumentNullException.
        /// </summary>
        private Component(string id, string displayName = null, string settingsContainer = "settings")
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentNullException("id", "Invalid component id.");
            }

            if (string.IsNullOrWhiteSpace(displayName))
            {
                displayName = id;
            }

            if (string.IsNullOrWhiteSpace(settingsContainer))
            {
                throw new ArgumentNullException("settingsContainer", "Invalid settings container name.");
            }

            Id = id;
            SettingsContainer = settingsContainer;
            DisplayName = displayName;
        }

        public string Id { get; }

        public string DisplayName { get; }

        internal string SettingsContainer { get; }

        public override string ToString()
        {
            return DisplayName ?? Id ?? "Unknown component";
        }

        /// <summary>
        /// Uses the default "settings" container; a blank id throws from the constructor.
        /// </summary>
        internal static Component CreateUnknownComponent(string id)
        {
            return new Component(id, null);
        }
    }
}
