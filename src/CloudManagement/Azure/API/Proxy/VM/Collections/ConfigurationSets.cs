/*
 * Maps a list of ConfigurationSet objects to the ConfigurationSets XML element, in the same
 * contract namespace as the other proxy types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections
{
    [CollectionDataContract(Name = "ConfigurationSets", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class ConfigurationSets : List<ConfigurationSet>
    {
    }
}
