using System;
using System.Collections.Generic;

namespace ELLEDEX.Monitor.CloudManagement.Azure.Types
{
    /// <summary>
    /// Contains details about a virtual machine instance.
    /// </summary>
    public class VirtualMachineInstance
    {
        internal VirtualMachineInstance()
        {
            this.Endpoints = new List<InstanceEndpoint>();
            this.Disks = new List<VirtualMachineDisk>();
        }

        // Properties ////////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// The instance name.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// The hosted service the instance runs in.
        /// </summary>
        public string ServiceName { get; internal set; }

        /// <summary>
        /// The deployment the instance belongs to.
        /// </summary>
        public string DeploymentName { get; internal set; }

        /// <summary>
        /// The role the instance runs, e.g. the virtual machine's role name.
        /// </summary>
        public string RoleName { get; internal set; }

        /// <summary>
        /// The instance status, e.g. ReadyRole or StoppedVM.
        /// </summary>
        public string Status { get; internal set; }

        /// <summary>
        /// The power state, e.g. Started or Stopped.
        /// </summary>
        public string PowerState { get; internal set; }

        /// <summary>
        /// The instance size, e.g. Small.
        /// </summary>
        public string Size { get; internal set; }

        /// <summary>
        /// The internal IP address of the instance.
        /// </summary>
        public string IPAddress { get; internal set; }

        /// <summary>
        /// The host name of the instance.
        /// </summary>
        public string HostName { get; internal set; }

        /// <summary>
        /// The public endpoints of the instance.
        /// </summary>
        public List<InstanceEndpoint> Endpoints { get; internal set; }

        /// <summary>
        /// The disks attached to the instance, the OS disk first.
        /// </summary>
        public List<VirtualMachineDisk> Disks { get; internal set; }

        // Overrides /////////////////////////////////////////////////////////////////////////////////////////////////////

        public override string ToString()
        {
            // The disks are left out: each disk prints its instance, so printing them here would recurse.
            return String.Format("[{0}]: Name={1}, ServiceName={2}, DeploymentName={3}, RoleName={4}, Status={5}, PowerState={6}, Size={7}, IPAddress={8}, HostName={9}, Endpoints={10}",
                "VirtualMachineInstance", this.Name, this.ServiceName, this.DeploymentName, this.RoleName, this.Status, this.PowerState, this.Size, this.IPAddress, this.HostName, this.Endpoints.Count);
        }
    }
}
