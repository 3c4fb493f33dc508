/*
 * Parses a network or host address once, in the constructor, and keeps three read-only range texts
 * for Nmap and the probe. GetNmapFormat picks one of the two Nmap texts, and Contains tests an
 * address against the parsed network.
 */
using System;
using System.Net;
using System.Text;
using System.Linq;

namespace ELLEDEX.Monitor.Discovery.Adapters
{
    internal class NetworkAddress
    {
        private const Char RANGE_INDICATOR = '-';
        private const Char RANGE_SEPARATOR = ',';

        public readonly String IPRangeInNmapFormat;
        public readonly String IPRangeInNmapCIDRFormat;
        public readonly String IPRangeInProbeFormat;

        private IPNetwork network;

        public NetworkAddress(String value)
        {
            value = value.Trim();

            if (!IPNetwork.TryParse(value, out network))
            {
                throw new ArgumentException("Network address '" + value + "' is not in a valid format.", nameof(value));
            }

            var isIpv4 = network.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;

            // Without a prefix the input is treated as one host: /32 or /128 is appended and the
            // value reparsed, so the CIDR text always shows an explicit prefix.
            if (!value.Contains("/"))
            {
                if (isIpv4)
                {
                    value += "/32";
                }
                else
                {
                    value += "/128";
                }

                if (!IPNetwork.TryParse(value, out network))
                {
                    throw new ArgumentException("Updated network address '" + value + "' is not in a valid format.", nameof(value));
                }
            }

            var rangeBuffer  = new StringBuilder();
            var probeRangeBuffer = new StringBuilder();
            // Pieces are at most a /24 (IPv4) or /112 (IPv6): a /23 is split into two /24s, while
            // a /26 stays whole because Subnet receives its own prefix.
            var minCidr = isIpv4 ? 24 : 112;

            foreach (var subnet in network.Subnet(network.Cidr <= minCidr ? (byte)minCidr : network.Cidr))
            {
                if (rangeBuffer.Length > 0)
                {
                    rangeBuffer.Append(RANGE_SEPARATOR).Append(' ');
                }

                if (probeRangeBuffer.Length > 0)
                {
                    probeRangeBuffer.Append(", ");
                }

                rangeBuffer.Append(subnet.FirstUsable);
                probeRangeBuffer.Append(subnet.FirstUsable);

                // A piece whose first and last usable address are the same, such as a /32 host,
                // gets no dash.
                if (!subnet.FirstUsable.Equals(subnet.LastUsable))
                {
                    rangeBuffer.Append(RANGE_INDICATOR);

                    if (isIpv4)
                    {
                        // Only the last octet follows the dash, which is enough because a piece
                        // never spans more than a /24.
                        rangeBuffer.Append(subnet.LastUsable.GetAddressBytes().Last());
                    }
                    else
                    {
                        var lastUsableBytes = subnet.LastUsable.GetAddressBytes();

                        // Only the final two bytes are written, as four lowercase hex digits with
                        // no colon, since the /112 cap leaves just those bytes varying.
                        for (int i = 0; i < lastUsableBytes.Length; i++)
                        {
                            if (i < lastUsableBytes.Length - 2)
                            {
                                continue;
                            }

                            rangeBuffer.Append(lastUsableBytes[i].ToString("x2"));
                        }
                    }

                    probeRangeBuffer.Append(RANGE_INDICATOR).Append(subnet.LastUsable);
                }
            }

            IPRangeInNmapFormat = rangeBuffer.ToString();
            IPRangeInNmapCIDRFormat = network.ToString();
            IPRangeInProbeFormat = probeRangeBuffer.ToString();
        }

        public string GetNmapFormat(bool cidr)
        {
            return cidr ? IPRangeInNmapCIDRFormat : IPRangeInNmapFormat;
        }

        public bool Contains(IPAddress address)
        {
            return network.Contains(address);
        }
    }
}
