/*
 * Builds a flat list of role instances for one subscription. It lists the hosted services, fetches
 * each with its deployments, and turns every role instance into a VirtualMachineInstance. For
 * instances whose role is a virtual machine, it makes one more call for the disks. One WCF client
 * serves the whole read and is closed when it succeeds or aborted when any call throws.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.Threading;

using ELLEDEX.Monitor.CloudManagement.Azure.API;
using ELLEDEX.Monitor.CloudManagement.Azure.API.Proxy.VM;
using ELLEDEX.Monitor.CloudManagement.Azure.Types;

using InstanceEndpoint = ELLEDEX.Monitor.CloudManagement.Azure.Types.InstanceEndpoint;

namespace ELLEDEX.Monitor.CloudManagement.Azure
{
    /// <summary>
    /// Reads one subscription through the Service Management API, with the settings' certificate.
    /// </summary>
    public class AzureConnection
    {
        /// <summary>
        /// The application setting AzureManagementAddress, else the public Service Management address.
        /// Transport security follows its scheme.
        /// </summary>
        internal static string ManagementAddress = ConfigurationManager.AppSettings["AzureManagementAddress"] ?? "https://management.core.windows.net/";

        /// <summary>
        /// Supplies the subscription id to every call and the certificate to the client.
        /// </summary>
        private readonly AzureSettings settings;

        public AzureConnection(AzureSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Lists the role instances of every deployment of every hosted service, with their endpoints,
        /// and the disks of those whose role is a virtual machine.
        /// </summary>
        public VirtualMachineInstances ListVirtualMachineInstances()
        {
            // Mono's WCF client waits for the reply through the caller's SynchronizationContext, which a
            // UI thread blocked in this call never runs; so the calls are made without it.
            var context = SynchronizationContext.Current;
            // The context is cleared before any call is made and put back in finally, so the
            // caller's context returns even when the read throws.
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return this.ReadVirtualMachineInstances();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        private VirtualMachineInstances ReadVirtualMachineInstances()
        {
            var instances = new List<VirtualMachineInstance>();
            var client = this.CreateClient();

            try
            {
                // Calls made are one listing, one per service, and one per virtual machine
                // instance. Three services with two such instances each make 1 + 3 + 6 = 10 calls.
                foreach (HostedService service in client.ListHostedServices(this.settings.SubscriptionID))
                {
                    HostedService details = client.GetHostedServiceProperties(this.settings.SubscriptionID, service.Name);
                    // A service with no deployments, or a deployment with no role instances, adds
                    // nothing to the list.
                    if (details.Deployments == null)
                        continue;

                    foreach (Deployment deployment in details.Deployments)
                    {
                        if (deployment.RoleInstanceList == null)
                            continue;

                        foreach (RoleInstance roleInstance in deployment.RoleInstanceList)
                        {
                            // Status is the enum member's name, so ReadyRole arrives as the text
                            // ReadyRole.
                            var instance = new VirtualMachineInstance
                            {
                                Name = roleInstance.Name,
                                ServiceName = service.Name,
                                DeploymentName = deployment.Name,
                                RoleName = roleInstance.RoleName,
                                Status = roleInstance.Status.ToString(),
                                PowerState = roleInstance.PowerState,
                                Size = roleInstance.Size,
                                IPAddress = roleInstance.IPAddress,
                                HostName = roleInstance.HostName,
                            };

                            // Without endpoints, the list stays empty as the constructor made it.
                            if (roleInstance.InstanceEndpoints != null)
                                instance.Endpoints.AddRange(roleInstance.InstanceEndpoints.Select(endpoint =>
                                    new InstanceEndpoint(endpoint.Name, endpoint.VirtualIPAddress, endpoint.PublicPort, endpoint.LocalPort, endpoint.Protocol)));

                            // Roles are matched by name. An instance with role web gets disks only
                            // when RoleList holds a PersistentVMRole named web; other role types
                            // keep an empty disk list.
                            if (deployment.RoleList != null && deployment.RoleList.Any(role => role is PersistentVMRole && role.Name == roleInstance.RoleName))
                                this.AddDisks(client, instance);

                            instances.Add(instance);
                        }
                    }
                }

                client.Close();
            }
            catch
            {
                // After a failure the client is aborted rather than closed, and the original
                // exception is rethrown; the partial list is dropped.
                client.Abort();
                throw;
            }

            return new VirtualMachineInstances(instances);
        }

        private void AddDisks(AzureServiceManagementClient client, VirtualMachineInstance instance)
        {
            PersistentVMRole role = client.GetRole(this.settings.SubscriptionID, instance.ServiceName, instance.DeploymentName, instance.RoleName);

            // The OS disk goes first, then the data disks in reply order; data disks have no
            // source image.
            if (role.OSVirtualHardDisk != null)
                instance.Disks.Add(new VirtualMachineDisk(role.OSVirtualHardDisk.Name, instance, role.OSVirtualHardDisk.Label, role.OSVirtualHardDisk.SourceImage));

            if (role.DataVirtualHardDisks != null)
                instance.Disks.AddRange(role.DataVirtualHardDisks.Select(disk => new VirtualMachineDisk(disk.Name, instance, disk.Label, null)));
        }

        private AzureServiceManagementClient CreateClient()
        {
            var address = new Uri(ManagementAddress);
            bool secure = address.Scheme == Uri.UriSchemeHttps;

            // With https the channel uses transport security and authenticates with the client
            // certificate; with http it runs unsecured.
            var binding = new WebHttpBinding(secure ? WebHttpSecurityMode.Transport : WebHttpSecurityMode.None);
            if (secure)
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            // Raised from WCF's 65536-byte default so that a large listing is not refused.
            binding.MaxReceivedMessageSize = int.MaxValue;

            return new AzureServiceManagementClient(binding, new EndpointAddress(address), this.settings.ClientCertificate);
        }
    }
}
