/*
 * Maps a list of RoleInstance objects to the RoleInstanceList XML element for the data contract
 * serializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections
{
    [CollectionDataContract(Name = "RoleInstanceList", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class RoleInstanceList : List<RoleInstance>
    {
    }
}
