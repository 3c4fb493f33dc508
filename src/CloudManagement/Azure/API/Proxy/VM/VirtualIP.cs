/*
 * Data contract for a VirtualIP element that carries only its address string.
 */
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "VirtualIP", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class VirtualIP
    {
        [DataMember(Name = "Address", Order = 0)]
        public string Address { get; set; }
    }
}
