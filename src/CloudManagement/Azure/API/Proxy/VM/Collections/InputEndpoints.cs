/*
 * Serializable list of InputEndpoint items, bound to the InputEndpoints element in the
 * windowsazure XML namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections
{
    [CollectionDataContract(Name = "InputEndpoints", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class InputEndpoints : List<InputEndpoint>
    {
    }
}
