/*
 * Maps a list of plain strings to the SubnetNames XML element for the data contract serializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections
{
    [CollectionDataContract(Name = "SubnetNames", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class SubnetNames : List<string>
    {
    }
}
