/*
 * Request body whose only member, OperationType, is written as StartRoleOperation when an instance
 * is serialized.
 */
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "StartRoleOperation", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class StartRoleOperation
    {
        [DataMember(Name = "OperationType")]
        public string OperationType = "StartRoleOperation";
    }
}
