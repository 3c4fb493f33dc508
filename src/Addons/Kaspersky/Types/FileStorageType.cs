/*
 * Wraps the interop file storage kinds in three named instances. Each pairs a display name with
 * the interop value that internal code passes on. The constructor is private, so Quarantine,
 * Backup and ActiveThreats are the only instances, and All lists them lazily in that order.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Types
{
    using System;
    using KasperskyInterop = ELLEDEX.Monitor.Addons.Kaspersky.Interop.Types;

    /// <summary>
    /// see: http://fileadmin-q.kaspersky.ru/resource/03/HTML//help/kes8w_mp2_eng/got/state/40/state_id/0/
    /// </summary>
    public class FileStorageType
    {
        public static readonly FileStorageType Quarantine = new FileStorageType("Quarantine", KasperskyInterop.FileStorageType.Quarantine);

        public static readonly FileStorageType Backup = new FileStorageType("Backup", KasperskyInterop.FileStorageType.Backup);

        public static readonly FileStorageType ActiveThreats = new FileStorageType("Active Threats", KasperskyInterop.FileStorageType.ActiveThreats);

        public static readonly Lazy<FileStorageType[]> All = new Lazy<FileStorageType[]>(() => new[] { Quarantine, Backup, ActiveThreats });

        /// <summary>
        /// Rejects blank display names, so ToString never returns null or whitespace.
        /// </summary>
        private FileStorageType(string displayName, KasperskyInterop.FileStorageType interopType)
        {
            if (string.IsNullOrWhiteSpace(displayName))
            {
                throw new ArgumentNullException("displayName", "Invalid file storage type display name.");
            }

            DisplayName = displayName;
            InteropType = interopType;
        }

        public string DisplayName { get; }
        
        internal KasperskyInterop.FileStorageType InteropType { get; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
