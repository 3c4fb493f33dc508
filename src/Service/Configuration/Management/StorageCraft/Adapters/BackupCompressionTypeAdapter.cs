/*
 * Maps an integer compression code to the BackupCompressionType enum through a fixed switch that
 * recognises codes 0 through 6.
 */
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
    internal class BackupCompressionTypeAdapter : IAdapter<int, BackupCompressionType>
    {
        #region IAdapter<int,BackupCompressionType> interface implementation

        public BackupCompressionType Convert(int source)
        {
            switch (source)
            {
                case 0:
                    return BackupCompressionType.None;
                case 1:
                    return BackupCompressionType.NativeNTLZStandard;
                case 2:
                    return BackupCompressionType.NativeNTLZMaximum;
                case 3:
                    return BackupCompressionType.STCLZW;
                case 4:
                    return BackupCompressionType.STCLZFastMode;
                case 5:
                    return BackupCompressionType.STCFastLZ;
                case 6:
                    return BackupCompressionType.STCFastLZHuffman;
                // Any code outside 0 to 6, negatives included, falls to Unknown instead of
                // throwing, so callers always get a named enum value.
                default:
                    return BackupCompressionType.Unknown;
            }
        }

        #endregion
    }
}
