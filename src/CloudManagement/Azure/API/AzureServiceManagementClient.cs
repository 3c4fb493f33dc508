/*
 * Gives the monitor typed access to the Azure service management operations through one WCF client
 * that implements the same contract it calls. The constructor configures the certificate and the
 * endpoint behaviors, and every method then passes its arguments unchanged to the channel. No
 * state is shared between the methods beyond the channel that the base client holds.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;

using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM.Collections;
using ELLEDEX.Monitor.CloudManagement.Azure.Types;

namespace ELLEDEX.Monitor.CloudManagement.Azure.API
{
    /// <summary>
    /// Wraps the WCF channel. Each call forwards to the channel and rethrows any failure as
    /// AzureCommunicationException, with the operation name as a prefix.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    class AzureServiceManagementClient : ClientBase<IAzureServiceManagement>, IAzureServiceManagement
    {
        // <Constructors> -------------------------------------------------------------------------------------------------

        public AzureServiceManagementClient(Binding binding, EndpointAddress remoteAddress, X509Certificate2 clientCertificate)
            : base(binding, remoteAddress)
        {
            // The client certificate must be set here, before the channel opens, because WCF
            // rejects credential changes after opening.
            if (this.ClientCredentials != null)
                this.ClientCredentials.ClientCertificate.Certificate = clientCertificate;
            // WebHttpBehavior maps the contract onto plain HTTP requests. VersionHeaderBehavior
            // then adds the version header to each one.
            this.Endpoint.Behaviors.Add(new WebHttpBehavior());
            this.Endpoint.Behaviors.Add(new VersionHeaderBehavior());
        }

        // <Methods> ------------------------------------------------------------------------------------------------------

		public HostedServices ListHostedServices(string subscriptionId)
		{
			// Channel is read inside the try, so failures while the base client creates or opens
			// the channel on this first access are wrapped as well, not only failures of the
			// remote call.
			try
			{
				return this.Channel.ListHostedServices(subscriptionId);
			}
            catch (Exception ex)
			{
                // Every exception type is wrapped, faults and timeouts included. For example, the
                // message becomes "ListHostedServices - <original text>" and the original stays as
                // InnerException.
                throw new AzureCommunicationException("ListHostedServices - " + ex.Message, ex);
			}
		}

		/// <summary>
		/// When a caller omits embedDetail, it is sent as true.
		/// </summary>
		public HostedService GetHostedServiceProperties(string subscriptionId, string serviceName, bool embedDetail = true)
		{
			try
			{
				// embedDetail goes to the channel as given, so a caller that passes false gets
				// whatever the channel returns for that value.
				return this.Channel.GetHostedServiceProperties(subscriptionId, serviceName, embedDetail);
			}
			catch (Exception ex)
			{
                throw new AzureCommunicationException("GetHostedServiceProperties - " + ex.Message, ex);
			}
		}

		public Deployment GetDeployment(string subscriptionId, String serviceName, String deploymentName)
		{
			try
			{
				return this.Channel.GetDeployment(subscriptionId, serviceName, deploymentName);
			}
			catch (Exception ex)
			{
                throw new AzureCommunicationException("GetDeployment - " + ex.Message, ex);
			}
		}

		public PersistentVMRole GetRole(string subscriptionId, String serviceName, String deploymentName, String roleName)
		{
			try
			{
				// The channel's result is returned as is, null included, with no check or copy
				// made here.
				return this.Channel.GetRole(subscriptionId, serviceName, deploymentName, roleName);
			}
			catch (Exception ex)
			{
                throw new AzureCommunicationException("GetRole - " + ex.Message, ex);
			}
		}

		public void ShutdownRole(string subscriptionId, String serviceName, String deploymentName, String roleName, ShutdownRoleOperation operation)
		{
			try
			{
				// The void operations return nothing, so the caller learns of success only because
				// no AzureCommunicationException was thrown.
				this.Channel.ShutdownRole(subscriptionId, serviceName, deploymentName, roleName, operation);
			}
			catch (Exception ex)
			{
                throw new AzureCommunicationException("ShutdownRole - " + ex.Message, ex);
			}
		}

        public void StartRole(string subscriptionId, string serviceName, string deploymentName, string roleName, StartRoleOperation operation)
        {
            try
            {
                // The operation object is forwarded without any check, and it is what the channel
                // sends for this call.
                this.Channel.StartRole(subscriptionId, serviceName, deploymentName, roleName, operation);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("StartRole - " + ex.Message, ex);
            }
        }
        
        public void RestartRole(string subscriptionId, string serviceName, string deploymentName, string roleName, RestartRoleOperation operation)
		{
			try
			{
				this.Channel.RestartRole(subscriptionId, serviceName, deploymentName, roleName, operation);
			}
			catch (Exception ex)
			{
                throw new AzureCommunicationException("RestartRole - " + ex.Message, ex);
			}
		}	

		public void DeleteRole(string subscriptionId, String serviceName, String deploymentName)
		{
			try
			{
				this.Channel.DeleteRole(subscriptionId, serviceName, deploymentName);
			}
			catch (Exception ex)
			{
                throw new AzureCommunicationException("DeleteRole - " + ex.Message, ex);
			}
		}

        public Subscription GetSubscriptionDetails(string subscriptionId)
        {
            try
            {
                // Only the subscription id is needed here, unlike the other calls, which also name
                // a service, deployment or role.
                return this.Channel.GetSubscriptionDetails(subscriptionId);
            }
            catch (Exception ex)
            {
                throw new AzureCommunicationException("GetSubscriptionDetails - " + ex.Message, ex);
            }
        }
    }
}
