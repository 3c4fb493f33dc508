/*
 * Maps a list of Role objects to the RoleList XML element for the data contract serializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections
{
    [CollectionDataContract(Name = "RoleList", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class RoleList : List<Role>
    {
    }
}
