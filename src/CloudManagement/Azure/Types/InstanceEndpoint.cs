using System;

namespace ELLEDEX.Monitor.CloudManagement.Azure.Types
{
    /// <summary>
    /// Describe an endpoint instance.
    /// </summary>
    public class InstanceEndpoint
    {
        /// <summary>
        /// Setters are internal, so code outside this assembly can only read an endpoint.
        /// </summary>
        internal InstanceEndpoint(){}
        /// <summary>
        /// Values are stored as given, and nothing checks the port range or the protocol text.
        /// </summary>
        internal InstanceEndpoint(string name, string virtualIPAddress, Int32 publicPort, Int32 localPort, string protocol)
        {
            this.Name = name;
            this.VirtualIPAddress = virtualIPAddress;
            this.PublicPort = publicPort;
            this.LocalPort = localPort;
            this.Protocol = protocol;
        }

        // Properties ////////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// The endpoint name.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// The virtual IP address associated with the public endpoint.
        /// </summary>
        public string VirtualIPAddress { get; internal set; }

        /// <summary>
        /// The public endpoint port.
        /// </summary>
        public int PublicPort { get; internal set; }

        /// <summary>
        /// The local endpoint port.
        /// </summary>
        public int LocalPort { get; internal set; }

        /// <summary>
        /// The internet protocol, e.g. TCP or UDP.
        /// </summary>
        public string Protocol { get; internal set; }

        // Overrides /////////////////////////////////////////////////////////////////////////////////////////////////////

        public override string ToString()
        {
            // For example: "[InstanceEndpoint]: Name=http, VirtualIPAddress=..., PublicPort=80,
            // LocalPort=8080, Protocol=tcp".
            return String.Format("[{0}]: Name={1}, VirtualIPAddress={2}, PublicPort={3}, LocalPort={4}, Protocol={5}",
                "InstanceEndpoint", this.Name, this.VirtualIPAddress, this.PublicPort, this.LocalPort, this.Protocol);
        }
    }
}
