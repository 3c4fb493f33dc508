using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// The configuration set that carries a virtual machine's input endpoints and subnets; nothing reads
    /// them, so only the base type's element is read.
    /// </summary>
    [DataContract(Name = "NetworkConfigurationSet", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class NetworkConfigurationSet : ConfigurationSet
    {
    }
}
