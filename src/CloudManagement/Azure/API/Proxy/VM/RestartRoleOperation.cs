using System.Runtime.Serialization;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Request body for restarting a role. The OperationType text names the action to the service.
    /// </summary>
    [DataContract(Name = "RestartRoleOperation", Namespace = "http://schemas.microsoft.com/windowsazure")]
    class RestartRoleOperation
    {
        [DataMember(Name = "OperationType")]
        public string OperationType = "RestartRoleOperation";
    }
}
