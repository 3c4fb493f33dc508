/*
 * Maps a list of HostedService objects to the HostedServices XML element for the data contract
 * serializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections
{
    [CollectionDataContract(Name = "HostedServices", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class HostedServices : List<HostedService>
    {
    }
}
