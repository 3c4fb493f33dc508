/*
 * Data contract for the OSVirtualHardDisk element of a virtual machine role. It records the
 * caching mode, label, name, blob media link and source image name.
 */
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "OSVirtualHardDisk", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class OSVirtualHardDisk
    {
        /// <summary>
        /// The element text must match a member of OSVirtualHardDiskCacheType, or deserialization
        /// of the whole disk fails.
        /// </summary>
        [DataMember(Name = "HostCaching", Order = 0)]
        public OSVirtualHardDiskCacheType HostCaching { get; set; }

        [DataMember(Name = "DiskLabel", Order = 1)]
        public string Label { get; set; }

        [DataMember(Name = "DiskName", Order = 2)]
        public string Name { get; set; }

        [DataMember(Name = "MediaLink", Order = 3)]
        public string MediaLink { get; set; }

        [DataMember(Name = "SourceImageName", Order = 4)]
        public string SourceImage { get; set; }
    }
}
