/*
 * Declares the WCF REST contract for the Service Management calls. Each UriTemplate is joined to
 * the management address; WebGet operations send GET and WebInvoke ones send the stated method.
 * The reply body is read into the return type under the contract namespace.
 */
using System.ServiceModel;
using System.ServiceModel.Web;

using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API
{
    /// <summary>
    /// The operations of the Service Management REST API the client uses, relative to the management
    /// address.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.microsoft.com/windowsazure")]
    interface IAzureServiceManagement
    {
        [OperationContract]
        [WebGet(UriTemplate = "{subscriptionId}/services/hostedservices")]
        HostedServices ListHostedServices(string subscriptionId);

        /// <summary>
        /// The bool is written as true or false in the embed-detail query string. The listing reads
        /// Deployments from this reply.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "{subscriptionId}/services/hostedservices/{serviceName}?embed-detail={embedDetail}")]
        HostedService GetHostedServiceProperties(string subscriptionId, string serviceName, bool embedDetail);

        [OperationContract]
        [WebGet(UriTemplate = "{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}")]
        Deployment GetDeployment(string subscriptionId, string serviceName, string deploymentName);

        [OperationContract]
        [WebGet(UriTemplate = "{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roles/{roleName}")]
        PersistentVMRole GetRole(string subscriptionId, string serviceName, string deploymentName, string roleName);

        /// <summary>
        /// The shutdown, start and restart operations post to the same address. Only the body type,
        /// whose OperationType text names the action, tells them apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roleinstances/{roleName}/Operations")]
        void ShutdownRole(string subscriptionId, string serviceName, string deploymentName, string roleName, ShutdownRoleOperation operation);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roleinstances/{roleName}/Operations")]
        void StartRole(string subscriptionId, string serviceName, string deploymentName, string roleName, StartRoleOperation operation);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}/roleinstances/{roleName}/Operations")]
        void RestartRole(string subscriptionId, string serviceName, string deploymentName, string roleName, RestartRoleOperation operation);

        /// <summary>
        /// Sends DELETE to the deployment address built from the three names, with no body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "{subscriptionId}/services/hostedservices/{serviceName}/deployments/{deploymentName}")]
        void DeleteRole(string subscriptionId, string serviceName, string deploymentName);

        /// <summary>
        /// Sends a GET on the subscription's own address. The Subscription reply reads no elements,
        /// so only the call's success or failure carries information.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "{subscriptionId}")]
        Subscription GetSubscriptionDetails(string subscriptionId);
    }
}
