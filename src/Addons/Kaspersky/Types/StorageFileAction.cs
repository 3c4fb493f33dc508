/*
 * Exposes the interop storage actions as five shared instances and groups them by storage kind.
 * Backup, Quarantine and ActiveThreat each list only the actions offered for that kind. The nested
 * fields point to the same objects as the top-level ones, so Quarantine.Delete, Backup.Delete and
 * Delete are one reference and compare equal.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Types
{
    using KasperskyInterop = ELLEDEX.Monitor.Addons.Kaspersky.Interop.Types;

    public class StorageFileAction
    {
        public static readonly StorageFileAction Scan = new StorageFileAction(KasperskyInterop.StorageFileAction.Scan);

        public static readonly StorageFileAction Delete = new StorageFileAction(KasperskyInterop.StorageFileAction.Delete);
        
        public static readonly StorageFileAction Restore = new StorageFileAction(KasperskyInterop.StorageFileAction.Restore);

        public static readonly StorageFileAction DeleteFromList = new StorageFileAction(KasperskyInterop.StorageFileAction.DeleteFromList);

        public static readonly StorageFileAction ExcludeFromScan = new StorageFileAction(KasperskyInterop.StorageFileAction.ExcludeFromScan);

        /// <summary>
        /// Reading a nested field first runs the outer class's static initialization, so the
        /// top-level instances it copies are already set.
        /// </summary>
        public static class Backup
        {
            public static readonly StorageFileAction Delete = StorageFileAction.Delete;

            public static readonly StorageFileAction Restore = StorageFileAction.Restore;
        }

        public static class Quarantine
        {
            public static readonly StorageFileAction Scan = StorageFileAction.Scan;

            public static readonly StorageFileAction Delete = StorageFileAction.Delete;

            public static readonly StorageFileAction Restore = StorageFileAction.Restore;
        }

        public static class ActiveThreat
        {
            public static readonly StorageFileAction Scan = StorageFileAction.Scan;

            public static readonly StorageFileAction Delete = StorageFileAction.Delete;

            public static readonly StorageFileAction DeleteFromList = StorageFileAction.DeleteFromList;

            public static readonly StorageFileAction ExcludeFromScan = StorageFileAction.ExcludeFromScan;
        }

        private StorageFileAction(KasperskyInterop.StorageFileAction interopType)
        {
            InteropType = interopType;
        }
        
        internal KasperskyInterop.StorageFileAction InteropType { get; }
    }
}
