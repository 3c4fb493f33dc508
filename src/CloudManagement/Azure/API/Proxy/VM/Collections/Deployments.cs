/*
 * Maps a list of Deployment objects to the Deployments XML element for the data contract
 * serializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections
{
    [CollectionDataContract(Name = "Deployments", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class Deployments : List<Deployment>
    {
    }
}
