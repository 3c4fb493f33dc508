/*
 * Holds one role-instance endpoint as deserialized from the reply; the listing copies its five
 * members into the public endpoint type.
 */
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// An endpoint of a role instance. Order follows the service's element sequence.
    /// </summary>
    [DataContract(Name = "InstanceEndpoint", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class InstanceEndpoint
    {
        [DataMember(Name = "Name", Order = 0)]
        public string Name { get; set; }

        [DataMember(Name = "Vip", Order = 1)]
        public string VirtualIPAddress { get; set; }

        /// <summary>
        /// A port element absent from the reply leaves the value 0.
        /// </summary>
        [DataMember(Name = "PublicPort", Order = 2)]
        public int PublicPort { get; set; }

        [DataMember(Name = "LocalPort", Order = 3)]
        public int LocalPort { get; set; }

        [DataMember(Name = "Protocol", Order = 4)]
        public string Protocol { get; set; }
    }
}
