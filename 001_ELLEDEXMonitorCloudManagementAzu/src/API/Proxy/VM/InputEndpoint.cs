using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Order follows the service's element sequence; elements not named here are skipped on read.
    /// </summary>
    [DataContract(Name = "InputEndpoint", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class InputEndpoint
    {
        [DataMember(Name = "LocalPort", Order = 0)]
        public int LocalPort { get; set; }

        [DataMember(Name = "Name", Order = 1)]
        public string Name { get; set; }

        [DataMember(Name = "Port", Order = 2)]
        public int Port { get; set; }

        [DataMember(Name = "Protocol", Order = 3)]
        public string Protocol { get; set; }

        [DataMember(Name = "Vip", Order = 4)]
        public string VirtualIPAddress { get; set; }
    }
}
