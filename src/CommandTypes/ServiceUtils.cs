/*
 * Supplies the local endpoint addresses and the WCF bindings that the services and their clients
 * use on the same machine. The named-pipe binding is tuned for large payloads and long calls,
 * while the TCP binding keeps the WCF defaults. GetEndpointAddressWithPort rebuilds an address
 * with a given port.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using ELLEDEX.Monitor.Types.Extensions;

namespace ELLEDEX.Monitor.CommandTypes
{
    public class ServiceUtils
    {
        public const string ADDON_MANAGER_ENDPOINT = "net.pipe://localhost/JalnelinAddonManager";
        public const string CLI_ENDPOINT = "net.tcp://localhost/JalnelinCLI";
        public const string CLI_NAMEDPIPE = "net.pipe://localhost/JalnelinCLI";

        /// <summary>
        /// A named-pipe binding with security mode None. Every size limit and reader quota is raised
        /// to Int32.MaxValue, so large replies such as threat or storage-file lists are not cut off
        /// by the WCF defaults.
        /// </summary>
        public static Binding GetNamedPipeBinding()
        {
            var namedPipeBinding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);

            namedPipeBinding.MaxBufferPoolSize = Int32.MaxValue;
            // In buffered transfer mode WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, so these two must change together.
            namedPipeBinding.MaxBufferSize = Int32.MaxValue;
            namedPipeBinding.MaxReceivedMessageSize = Int32.MaxValue;
            namedPipeBinding.OpenTimeout = TimeSpan.FromSeconds(30);
            namedPipeBinding.CloseTimeout = TimeSpan.FromSeconds(30);
            // SendTimeout caps how long a call waits for its reply; one hour leaves room for long
            // installs and scans.
            namedPipeBinding.ReceiveTimeout = TimeSpan.FromHours(1);
            namedPipeBinding.SendTimeout = TimeSpan.FromHours(1);

            var quotas = new XmlDictionaryReaderQuotas();

            quotas.MaxStringContentLength = Int32.MaxValue;
            quotas.MaxArrayLength = Int32.MaxValue;
            quotas.MaxBytesPerRead = Int32.MaxValue;
            quotas.MaxDepth = Int32.MaxValue;
            quotas.MaxNameTableCharCount = Int32.MaxValue;

            namedPipeBinding.ReaderQuotas = quotas;

            return namedPipeBinding;
        }

        public static Binding GetTcpBinding()
        {
            // A default NetTcpBinding keeps transport security and the standard size limits, so a
            // reply that fits over the pipe can exceed the quota over TCP.
            return new NetTcpBinding();
        }

        public static string GetEndpointAddressWithPort(string address, int port)
        {
            // Throws UriFormatException for a relative or malformed address.
            Uri uri = new Uri(address);

            return uri.SetPort(port).AbsoluteUri;
        }
    }
}
