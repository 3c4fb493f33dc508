/*
 * Data contract for one role instance in the windowsazure XML namespace, with thirteen members
 * read and written in the sequence their Order values give. Every member is a string except Status
 * and InstanceEndpoints.
 */
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "RoleInstance", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class RoleInstance
    {
        /// <summary>
        /// Order values 0 to 12 fix the element sequence. DataContractSerializer expects incoming
        /// elements in this sequence, so an element that arrives out of place is not bound to its
        /// property.
        /// </summary>
        [DataMember(Name = "RoleName", Order = 0)]
        public string RoleName { get; set; }
        /// <summary>
        /// Several property names differ from their element names, for example Name maps to
        /// InstanceName and Status to InstanceStatus. Only the Name in the attribute decides the
        /// XML, so renaming a property leaves the wire format unchanged.
        /// </summary>
        [DataMember(Name = "InstanceName", Order = 1)]
        public string Name { get; set; }
        [DataMember(Name = "InstanceStatus", Order = 2)]
        public InstanceStatus Status { get; set; }
        [DataMember(Name = "InstanceUpgradeDomain", Order = 3)]
        public string UpgradeDomain { get; set; }
        [DataMember(Name = "InstanceFaultDomain", Order = 4)]
        public string FaultDomain { get; set; }
        [DataMember(Name = "InstanceSize", Order = 5)]
        public string Size { get; set; }
        [DataMember(Name = "InstanceStateDetails", Order = 6)]
        public string StateDetails { get; set; }
        [DataMember(Name = "IpAddress", Order = 7)]
        public string IPAddress { get; set; }
        [DataMember(Name = "InstanceEndpoints", Order = 8)]
        public InstanceEndpoints InstanceEndpoints { get; set; }
        [DataMember(Name = "InstanceErrorCode", Order = 9)]
        public string ErrorCode { get; set; }
        [DataMember(Name = "PowerState", Order = 10)]
        public string PowerState { get; set; }
        [DataMember(Name = "HostName", Order = 11)]
        public string HostName { get; set; }
        [DataMember(Name = "RemoteAccessCertificateThumbprint", Order = 12)]
        public string RemoteAccessCertificateThumbprint { get; set; }
    }
}
