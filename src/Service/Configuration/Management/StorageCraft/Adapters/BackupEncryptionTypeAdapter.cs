/*
 * Maps an integer encryption code to BackupEncryptionType with a switch that recognises only codes
 * 0, 2, 3 and 4.
 */
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    internal class BackupEncryptionTypeAdapter : IAdapter<int, BackupEncryptionType>
    {
        #region IAdapter<int,BackupEncryptionType> interface implementation

        public BackupEncryptionType Convert(int source)
        {
            switch (source)
            {
                case 0:
                    return BackupEncryptionType.None;
                case 2:
                    return BackupEncryptionType.AES128;
                case 3:
                    return BackupEncryptionType.RC4128;
                case 4:
                    return BackupEncryptionType.AES256;
                // Every other value, including 1, which has no case here, yields Unknown rather
                // than an exception.
                default:
                    return BackupEncryptionType.Unknown;
            }
        }

        #endregion
    }
}
