/*
 * Holds the cached results for one source: an overview, the virtual machine list, the subscription
 * details and a separate cache per virtual machine's instance details. It only groups these Cache
 * objects, with no expiry or lookup logic of its own.
 */
using System.Collections.Generic;

namespace ELLEDEX.Monitor.CloudManagement.Azure.Types.Cache
{
    internal class CacheStore
    {
        #region Constructor

        public CacheStore()
        {
            // Only the list is created here, so callers can add to it at once. The three single
            // caches stay null until they are assigned.
            this.VirtualMachineInstanceDetailsCacheList = new List<Cache<VirtualMachineInstanceDetails>>();
        }

        #endregion

        #region Properties
        public Cache<Overview> OverviewCache { get; set; }
        public Cache<VirtualMachineInstances> VirtualMachinesCache { get; set; }
        public Cache<SubscriptionDetails> SubscriptionDetailsCache { get; set; }
        public List<Cache<VirtualMachineInstanceDetails>> VirtualMachineInstanceDetailsCacheList { get; set; }

        #endregion
    }
}
