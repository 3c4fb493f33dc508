using System.Runtime.Serialization;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Order follows the service's element sequence; elements not named here are skipped on read.
    /// </summary>
    [DataContract(Name = "Deployment", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class Deployment
    {
        [DataMember(Name = "Name", Order = 0)]
        public string Name { get; set; }

        [DataMember(Name = "DeploymentSlot", Order = 1)]
        public string Slot { get; set; }

        [DataMember(Name = "Status", Order = 2)]
        public string Status { get; set; }

        [DataMember(Name = "RoleInstanceList", Order = 3)]
        public RoleInstanceList RoleInstanceList { get; set; }

        [DataMember(Name = "UpgradeStatus", Order = 4)]
        public UpgradeStatus UpgradeStatus { get; set; }

        [DataMember(Name = "RoleList", Order = 5)]
        public RoleList RoleList { get; set; }
    }
}
