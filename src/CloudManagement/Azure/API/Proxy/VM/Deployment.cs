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

        [DataMember(Name = "RoleInstanceList", Order = 1)]
        public RoleInstanceList RoleInstanceList { get; set; }

        [DataMember(Name = "RoleList", Order = 2)]
        public RoleList RoleList { get; set; }
    }
}
