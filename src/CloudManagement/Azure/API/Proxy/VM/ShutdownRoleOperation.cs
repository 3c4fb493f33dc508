/*
 * Request body whose only member, OperationType, is written as ShutdownRoleOperation when an
 * instance is serialized.
 */
using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    [DataContract(Name = "ShutdownRoleOperation", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class ShutdownRoleOperation
    {
        [DataMember(Name = "OperationType")]
        public string OperationType = "ShutdownRoleOperation";
    }
}
