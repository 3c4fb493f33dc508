using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Order follows the service's element sequence; elements not named here are skipped on read.
    /// </summary>
    [DataContract(Name = "DataVirtualHardDisk", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class DataVirtualHardDisk
    {
        [DataMember(Name = "DiskLabel", Order = 0)]
        public string Label { get; set; }

        [DataMember(Name = "DiskName", Order = 1)]
        public string Name { get; set; }
    }
}
