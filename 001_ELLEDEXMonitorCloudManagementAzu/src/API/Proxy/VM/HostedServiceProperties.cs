using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Order follows the service's element sequence; elements not named here are skipped on read.
    /// </summary>
    [DataContract(Name = "HostedServiceProperties", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class HostedServiceProperties
    {
        [DataMember(Name = "Description", Order = 0)]
        public string Description { get; set; }

        [DataMember(Name = "Location", Order = 1)]
        public string Location { get; set; }

        [DataMember(Name = "Status", Order = 2)]
        public string Status { get; set; }
    }
}
