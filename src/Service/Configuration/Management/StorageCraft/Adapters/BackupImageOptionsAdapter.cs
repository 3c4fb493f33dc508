/*
 * Turns an integer into BackupImageOptions by a direct cast, so values with no named member pass
 * through unchanged instead of mapping to a default.
 */
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    internal class BackupImageOptionsAdapter : IAdapter<int, BackupImageOptions>
    {
        #region IAdapter<int,BackupImageOptions> interface implementation

        public BackupImageOptions Convert(int source)
        {
            return (BackupImageOptions) source;
        }

        #endregion
    }
}
