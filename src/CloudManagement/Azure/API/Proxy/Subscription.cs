using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy
{
    /// <summary>
    /// Response of the subscription details operation; nothing reads its elements.
    /// </summary>
    [DataContract(Name = "Subscription", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class Subscription
    {
    }
}
