/*
 * Wraps the list of virtual machine instances and formats it as one line for logs. The list
 * constructor replaces a null input with an empty list, so ToString can read Count on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ELLEDEX.Monitor.CloudManagement.Azure.Types
{
    /// <summary>
    /// Contains details about the virtual machines.
    /// </summary>
    public class VirtualMachineInstances
    {
        internal VirtualMachineInstances() {}
        internal VirtualMachineInstances(List<VirtualMachineInstance> instances)
        {
            // A null argument yields an empty list, which ToString prints as -empty-.
            this.Instances = instances ?? new List<VirtualMachineInstance>();
        }

        /// <summary>
        /// List of the running virtual machine instances.
        /// </summary>
        public List<VirtualMachineInstance> Instances { get; internal set; }

        // Overrides /////////////////////////////////////////////////////////////////////////////////////////////////////

        public override string ToString()
        {
            // Each item is joined by its ToString plus a semicolon. For example, two instances
            // formatted as A and B give "[VirtualMachine]: Instances=A;B;", and an empty list
            // gives "[VirtualMachine]: Instances=-empty-".
            return String.Format("[{0}]: Instances={1}", "VirtualMachine", this.Instances.Count > 0 ?
                this.Instances.Aggregate("", (current, item) => current + item + ";") : "-empty-");
        }
    }
}
