/*
 * Maps an integer backup type code to BackupType: 0, 1 and 2 give Full, Incremental and
 * Differential, and any other number gives Unknown.
 */
using System;
using ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Types;
using ShadowStor;

namespace ELLEDEX.Monitor.Service.Configuration.Management.StorageCraft.Adapters
{
	class BackupTypeAdapter : IAdapter<int, BackupType>
	{
		public BackupType Convert(int source)
		{
			switch (source) {
				case 0: return BackupType.Full;
					
				case 1: return BackupType.Incremental;
	
				case 2: return BackupType.Differential;
					
				default: return BackupType.Unknown;
			}
		}
	}
}
