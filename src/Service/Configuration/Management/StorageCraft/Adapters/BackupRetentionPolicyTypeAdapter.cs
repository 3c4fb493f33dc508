/*
 * Converts an integer retention setting into a BackupRetentionPolicyType, and only the codes 0, 1
 * and 2 are recognized.
 */
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    internal class BackupRetentionPolicyTypeAdapter : IAdapter<int, BackupRetentionPolicyType>
    {
        public BackupRetentionPolicyType Convert(int source)
        {
            switch (source)
            {
                case 1:
                    return BackupRetentionPolicyType.DeleteOldIncremetalImagesRetainBaseImages;
                case 2:
                    return BackupRetentionPolicyType.DeleteOldBaseAndIncrementalImages;
                case 0:
                    return BackupRetentionPolicyType.NoRetentionPolicy;
                // Every other value, including negative ones, yields Unknown instead of an
                // exception. Code 0 is a valid setting that means no policy, which is distinct
                // from Unknown.
                default:
                    return BackupRetentionPolicyType.Unknown;
            }
            
        }
    }
}
