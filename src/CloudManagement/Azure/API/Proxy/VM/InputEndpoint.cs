using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// An input endpoint of a virtual machine; nothing reads its elements, so they are skipped on read.
    /// </summary>
    [DataContract(Name = "InputEndpoint", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class InputEndpoint
    {
    }
}
