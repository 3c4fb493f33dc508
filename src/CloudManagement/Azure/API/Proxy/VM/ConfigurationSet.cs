/*
 * Base data contract for one ConfigurationSet element. It carries only the ConfigurationSetType
 * value, which the serializer reads into Type.
 */
using System;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "ConfigurationSet", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class ConfigurationSet
    {
        [DataMember(Name = "ConfigurationSetType", Order = 0)]
        public string Type { get; set; }
    }
}
