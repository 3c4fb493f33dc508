using System;

namespace ELLEDEX.Monitor.CloudManagement.Azure.Types
{
	/// <summary>
	/// Contains details about a virtual machine disk.
	/// </summary>
	public class VirtualMachineDisk
	{
        internal VirtualMachineDisk() { }
		/// <summary>
		/// attachedTo may be null for a disk no instance uses.
		/// </summary>
		internal VirtualMachineDisk(string name, VirtualMachineInstance attachedTo, string label, string sourceImage)
		{
			this.Name = name;
            this.AttachedTo = attachedTo;
            this.Label = label;
            this.SourceImage = sourceImage;
		}

        // Properties ////////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// The disk unique name.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// The virtual machine instance to which the disk is attached.
        /// </summary>
        public VirtualMachineInstance AttachedTo { get; internal set; }

        /// <summary>
        /// The disk label, e.g. "MyMachine-OS-20131015.vhd".
        /// </summary>
        public string Label { get; internal set; }

        /// <summary>
        /// The source image from which the disk was created, e.g. "MyMachine-OS-1-201310150202bis2".
        /// </summary>
        public string SourceImage { get; internal set; }

		// Overrides /////////////////////////////////////////////////////////////////////////////////////////////////////

		public override string ToString()
		{
			// Nests the attached instance's own ToString text. A null owner prints as
			// AttachedTo=nobody.
			return String.Format("[{0}]: Name={1}, AttachedTo={2}, Location={3}, SourceImage={4};",
                "VirtualMachineDisk", this.Name, this.AttachedTo != null ? this.AttachedTo.ToString() : "nobody", this.Label, this.SourceImage);
		}
	}
}
