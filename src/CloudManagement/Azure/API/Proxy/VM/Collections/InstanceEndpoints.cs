using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections
{
    /// <summary>
    /// Endpoints of one role instance, read directly into a list.
    /// </summary>
    [CollectionDataContract(Name = "InstanceEndpoints", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class InstanceEndpoints : List<InstanceEndpoint>
    {
    }
}
