using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy
{
    /// <summary>
    /// Response of the subscription details operation.
    /// </summary>
    [DataContract(Name = "Subscription", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class Subscription
    {
        [DataMember(Name = "SubscriptionID", Order = 0)]
        public string Id { get; set; }

        [DataMember(Name = "SubscriptionName", Order = 1)]
        public string Name { get; set; }
    }
}
