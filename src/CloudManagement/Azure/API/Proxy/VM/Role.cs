using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Base type of the RoleList entries; a virtual machine arrives as PersistentVMRole through i:type.
    /// </summary>
    [DataContract(Name = "Role", Namespace = "http://schemas.microsoft.com/windowsazure")]
    [KnownType(typeof(PersistentVMRole))]
    class Role
    {
        [DataMember(Name = "RoleName", Order = 0)]
        public string Name { get; set; }
    }
}
