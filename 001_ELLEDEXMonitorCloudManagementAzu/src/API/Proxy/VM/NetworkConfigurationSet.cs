using System.Runtime.Serialization;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// The configuration set that carries a virtual machine's input endpoints and subnets.
    /// </summary>
    [DataContract(Name = "NetworkConfigurationSet", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class NetworkConfigurationSet : ConfigurationSet
    {
        [DataMember(Name = "InputEndpoints", Order = 1)]
        public InputEndpoints InputEndpoints { get; set; }

        [DataMember(Name = "SubnetNames", Order = 2)]
        public SubnetNames SubnetNames { get; set; }
    }
}
