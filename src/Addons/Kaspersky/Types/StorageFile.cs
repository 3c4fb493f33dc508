/*
 * Copies the fields of one storage list entry out of an interop parameter set into plain public
 * fields. Reads of the store time, file name, description and status are wrapped so that a value
 * of an unexpected type does not stop construction.
 */
namespace ELLEDEX.Monitor.Addons.Kaspersky.Types
{
    using System;
    using Interop;
    using Utils;

    public struct StorageFile
    {
        public string Id;

        public DateTime? StoreTime;

        public string FileName;

        public string Description;

        public StorageFileStatus Status;

        public string VirusName;

        internal StorageFile(ManagedParams interopType)
        {
            if (interopType == null)
            {
                throw new ArgumentNullException("interopType", "Invalid interop managed params.");
            }

            // Id and VirusName are read without a catch, so a value of the wrong type for either
            // one propagates out of the constructor.
            Id = interopType.GetStringValue("ListItemId");

            // A missing value already gives null from GetDateTimeValue; the catch covers a value
            // of the wrong type or a failed read.
            try
            {
                StoreTime = interopType.GetDateTimeValue("Q&B: StoreTime");
            }
            catch
            {
                StoreTime = null;
            }

            // Falls back to szFileTitle only when reading szRestorePath throws. A missing
            // szRestorePath yields null without trying the fallback.
            try
            {
                FileName = interopType.GetStringValue("szRestorePath");
            }
            catch
            {
                FileName = interopType.GetStringValue("szFileTitle");
            }

            try
            {
                Description = interopType.GetStringValue("szDescription");
            }
            catch
            {
                Description = null;
            }

            try
            {
                // A missing iObjStatus reads as 0 and is cast as it is; only a failed read maps to
                // Unknown.
                Status = (StorageFileStatus)interopType.GetIntValue("iObjStatus");
            }
            catch
            {
                Status = StorageFileStatus.Unknown;
            }

            VirusName = interopType.GetStringValue("VirusName");
        }
    }
}
