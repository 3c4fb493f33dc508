/*
 * Data contract for a PersistentVMRole element, which extends Role with role type, configuration
 * sets, availability set, data disks, OS disk and size. Reading a role's ConfigurationSets relies
 * on the KnownType below to resolve typed entries.
 */
using System;
using System.Runtime.Serialization;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "PersistentVMRole", Namespace = "http://schemas.microsoft.com/windowsazure")]
    [KnownType(typeof(NetworkConfigurationSet))]
    class PersistentVMRole : Role
    {
        /// <summary>
        /// Order starts again at 0 here because the serializer writes and reads the members
        /// declared in Role before those of this derived type.
        /// </summary>
        [DataMember(Name = "RoleType", Order = 0)]
        public string Type { get; set; }

        [DataMember(Name = "ConfigurationSets", Order = 1)]
        public ConfigurationSets ConfigurationSets { get; set; }

        [DataMember(Name = "AvailabilitySetName", Order = 2)]
        public string AvailabilitySet { get; set; }

        [DataMember(Name = "DataVirtualHardDisks", Order = 3)]
        public DataVirtualHardDisks DataVirtualHardDisks { get; set; }

        [DataMember(Name = "OSVirtualHardDisk", Order = 4)]
        public OSVirtualHardDisk OSVirtualHardDisk { get; set; }

        [DataMember(Name = "RoleSize", Order = 5)]
        public string Size { get; set; }
    }
}
