/*
 * Holds a backup retention policy as its type and a chain count, both in public fields.
 */
namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types
{
    public class BackupRetentionPolicy
    {
        public BackupRetentionPolicyType Type;
        public int Chains;
    }
}
