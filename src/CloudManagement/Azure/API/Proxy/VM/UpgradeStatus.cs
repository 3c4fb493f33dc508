/*
 * Data contract for the UpgradeStatus element, giving the upgrade type, the current upgrade domain
 * state and the current upgrade domain.
 */
using System;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "UpgradeStatus", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class UpgradeStatus
    {
        /// <summary>
        /// The XML values must match members of UpgradeType and UpgradeDomainState, or
        /// deserialization fails.
        /// </summary>
        [DataMember(Name = "UpgradeType", Order = 0)]
        public UpgradeType Type { get; set; }

        [DataMember(Name = "CurrentUpgradeDomainState", Order = 1)]
        public UpgradeDomainState CurrentUpgradeDomainState { get; set; }

        [DataMember(Name = "CurrentUpgradeDomain", Order = 2)]
        public string CurrentUpgradeDomain { get; set; }
    }
}
