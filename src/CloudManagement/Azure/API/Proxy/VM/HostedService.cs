/*
 * Data contract for one HostedService element, holding its URL, name, properties and nested
 * deployments. The Order values fix the element sequence the serializer expects.
 */
using System.Runtime.Serialization;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "HostedService", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class HostedService
    {
        [DataMember(Name = "Url", Order = 0)]
        public string Url { get; set; }

        [DataMember(Name = "ServiceName", Order = 1)]
        public string Name { get; set; }

        [DataMember(Name = "HostedServiceProperties", Order = 2)]
        public HostedServiceProperties Properties { get; set; }

        /// <summary>
        /// Elements that arrive out of this order are skipped on read, so changing an Order value
        /// can silently leave a member null.
        /// </summary>
        [DataMember(Name = "Deployments", Order = 3)]
        public Deployments Deployments { get; set; }
    }
}
