using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// A hosted service's properties; the listing reads none of them, so every element is skipped on read.
    /// </summary>
    [DataContract(Name = "HostedServiceProperties", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class HostedServiceProperties
    {
    }
}
