/*
 * Reads a scan XML report with a forward-only reader and turns each host element into a Device,
 * with its services and trace hops collected alongside and attached once the host ends. A host's
 * subtree is walked node by node, and each element name it reaches updates the device. The ports,
 * hostscript and trace sections are read through nested readers or a DOM. Hostscript output can
 * replace the OS name and host name and fill a missing MAC or vendor, using GetWindowsOsGen and
 * ScrubHostScriptValue. Per-host state lives inside the loop, so nothing leaks from one host to
 * the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Threading;
using ELLEDEX.Monitor.Discovery.Extensions;
using ELLEDEX.Monitor.Discovery.Services;
using ELLEDEX.Monitor.Discovery.Types;

namespace ELLEDEX.Monitor.Discovery.Parsers
{
    /// <summary>
    /// Converts a scan XML report into device records, one per live host with an IPv4 address,
    /// classifying each device as it goes.
    /// </summary>
    public class NmapOutputParser
    {
        /// <summary>
        /// Any failure while opening or reading the file is rethrown wrapped in a single exception
        /// carrying the original as inner exception; an empty report yields an empty list.
        /// </summary>
        public virtual List<Device> Read(string fileName)
        {
            // Collects only the devices that pass the up-and-IPv4 filter at the end of each host;
            // an empty report or one with no qualifying host returns this list empty.
            List<Device> returnDevices = new List<Device>();

            try
            {
                // File.OpenText reads the file as UTF-8, and the using block disposes the text
                // reader when the method returns or throws.
                using (TextReader reader = File.OpenText(fileName))
                {
                    // DTDs are ignored rather than prohibited, so a report carrying a DOCTYPE
                    // still loads instead of throwing.
                    XmlReaderSettings settings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true,
                        DtdProcessing = DtdProcessing.Ignore
                    };

                    // The XML reader is built over the already opened text reader, so the settings
                    // above apply to every node read below, including nodes read through subtree
                    // readers.
                    XmlReader xmlReader = XmlReader.Create(reader, settings);

                    // Each host element is read through its own subtree reader, so per-host state
                    // below starts fresh for every host.
                    while (xmlReader.ReadToFollowing("host"))
                    {
                        // Reading this subtree to its end leaves the outer reader at the end of
                        // the current host, so the next ReadToFollowing call starts at the
                        // following host rather than inside this one.
                        XmlReader hostReader = xmlReader.ReadSubtree();

                        // Properties not found in the XML keep the Device defaults, except the
                        // host name, which gets a fallback after the node loop.
                        Device currentDevice = new Device();

                        // Services and hops are gathered in lists while nodes stream past, and are
                        // turned into arrays on the device only after the host's last node is
                        // read.
                        List<DeviceIPService> foundServices = new List<DeviceIPService>();
                        List<DeviceTraceRoute> routeHops = new List<DeviceTraceRoute>();

                        // Only the first osmatch and first osclass of a host are used; later
                        // candidates are skipped by these flags.
                        bool osMatchDecoded = false;
                        bool osClassDecoded = false;

                        // The subtree reader visits every descendant at any depth, not just direct
                        // children. An osclass nested inside osmatch is therefore still reached,
                        // and so are start tags, end tags and text nodes.
                        while (hostReader.Read())
                        {
                            // End tags have the same Name as their start tags, so each case must
                            // either test HasAttributes or NodeType to avoid acting twice on one
                            // element.
                            switch (hostReader.Name)
                            {
                                case "status":
                                    // An end tag has no attributes, so this check keeps the
                                    // closing tag from overwriting the state with null.
                                    if (hostReader.HasAttributes)
                                    {
                                        // A later status element replaces an earlier one; only the
                                        // value "up" lets the device through the filter at the end
                                        // of the host.
                                        currentDevice.Status = hostReader.GetAttribute("state");
                                    }

                                    break;

                                // Each hostname element overwrites the previous one, so with
                                // several names the last one read wins, unless a NetBIOS name
                                // replaces it later.
                                case "hostname":
                                    if (hostReader.HasAttributes)
                                    {
                                        // GetAttribute returns null when the attribute is absent,
                                        // which the fallback at the end of the host treats like a
                                        // missing name.
                                        currentDevice.HostName = hostReader.GetAttribute("name");
                                    }

                                    break;

                                // The address case reads attributes by name with GetAttribute, so
                                // it does not depend on the attribute order in the element.
                                case "address":
                                    if (hostReader.HasAttributes)
                                    {
                                        // Trim throws on a missing addrtype or addr attribute, and
                                        // that failure aborts the whole file through the outer
                                        // catch.
                                        var addressType = hostReader.GetAttribute("addrtype").Trim();
                                        var address = hostReader.GetAttribute("addr").Trim();

                                        // Address types other than ipv4 and mac, such as ipv6,
                                        // match no case and are ignored, so a host with only an
                                        // IPv6 address has no IpAddress and is dropped at the end.
                                        switch (addressType)
                                        {
                                            case "ipv4":
                                                // If a host lists more than one ipv4 address, the
                                                // last one read is kept.
                                                currentDevice.IpAddress = address;
                                                break;
                                            case "mac":
                                                // MAC addresses are upper-cased so the value matches
                                                // the upper-cased NetBIOS MAC taken from host
                                                // scripts.
                                                currentDevice.MacAddress = address.ToUpper();
                                                // MoveToAttribute leaves the reader on the element
                                                // when vendor is absent, so NicVendor keeps its
                                                // prior value; a vendor from NetBIOS can still fill
                                                // it later.
                                                if (hostReader.MoveToAttribute("vendor"))
                                                {
                                                    currentDevice.NicVendor = hostReader.GetAttribute("vendor");
                                                }
                                                break;
                                        }
                                    }
                                    break;

                                case "osmatch":
                                    // The name attribute is the only value taken from osmatch;
                                    // accuracy and other osmatch attributes are not read.
                                    if (!osMatchDecoded && hostReader.HasAttributes)
                                    {
                                        osMatchDecoded = true;

                                        // Moving to an attribute by index leaves the reader on
                                        // that attribute, and the next Read on the host reader
                                        // still moves on to the next node after the element.
                                        for (int count = 0; count < hostReader.AttributeCount; count++)
                                        {
                                            hostReader.MoveToAttribute(count);

                                            if (hostReader.Name == "name")
                                            {
                                                currentDevice.OsName = hostReader.Value;
                                            }
                                        }
                                    }

                                    break;

                                case "osclass":
                                    // Taken together with the osmatch flag, the type, vendor,
                                    // family and generation all come from one osclass element, and
                                    // the name from one osmatch element, each the first of its
                                    // kind in the host.
                                    if (!osClassDecoded && hostReader.HasAttributes)
                                    {
                                        osClassDecoded = true;
                                        // The indexed loop that follows moves the reader to each
                                        // attribute in turn, starting at index 0.
                                        hostReader.MoveToFirstAttribute();

                                        for (int count = 0; count < hostReader.AttributeCount; count++)
                                        {
                                            hostReader.MoveToAttribute(count);

                                            // Attributes that are not listed here are passed over
                                            // without any change to the device.
                                            switch (hostReader.Name)
                                            {
                                                case "type":
                                                    // An attribute present but empty is stored as-is
                                                    // here, unlike the port and service attributes,
                                                    // which turn whitespace into an empty string.
                                                    currentDevice.OsType = hostReader.Value;
                                                    break;

                                                case "vendor":
                                                    currentDevice.OsVendor = hostReader.Value;
                                                    break;

                                                case "osfamily":
                                                    // OsFamily set here is what the hostscript step
                                                    // later compares with "Windows" to decide whether to
                                                    // derive a generation.
                                                    currentDevice.OsFamily = hostReader.Value;
                                                    break;

                                                case "osgen":
                                                    currentDevice.OsGen = hostReader.Value;
                                                    break;

                                                case "accuracy":
                                                    // A non-numeric accuracy throws here and aborts
                                                    // parsing of the whole file.
                                                    var accuracy = Convert.ToInt32(hostReader.Value);
                                                    // set it like this because of post-fix code to see if we found a Win OS version while parsing
                                                    currentDevice.OsAccuracy = (accuracy == 100 ? 99 : accuracy);
                                                    break;
                                            }
                                        }
                                    }

                                    break;

                                case "ports":
                                    // Self-closing or end-tag ports nodes are skipped, since
                                    // reading a subtree only works from an element start.
                                    if (!hostReader.IsEmptyElement && hostReader.NodeType == XmlNodeType.Element)
                                    {
                                        // The ports subtree reader limits the search for port
                                        // elements to this ports section, so later sections of the
                                        // host are not scanned for ports.
                                        XmlReader portReader = hostReader.ReadSubtree();

                                        // ReadToFollowing returns false at the end of the ports
                                        // subtree. Sibling elements with other names, such as
                                        // extraports, are passed over because only elements named
                                        // port are matched.
                                        while (portReader.ReadToFollowing("port"))
                                        {
                                            // Reaching a non-element means the ports subtree is
                                            // exhausted, so no further port is read.
                                            if (portReader.NodeType != XmlNodeType.Element)
                                            {
                                                break;
                                            }

                                            // A fresh subtree per port keeps the child reading
                                            // below from running into the next port element.
                                            XmlReader portElementReader = portReader.ReadSubtree();
                                            // Properties with no matching attribute keep the
                                            // DeviceIPService defaults; for example a port with no
                                            // service element has no name set.
                                            DeviceIPService deviceIpService = new DeviceIPService();

                                            // The loop ends at the first non-element node, so only
                                            // the port element and its leading child elements are
                                            // read.
                                            while (portElementReader.Read() && portElementReader.NodeType == XmlNodeType.Element)
                                            {
                                                // Child elements with no case here, such as script,
                                                // are read past without changing the service.
                                                switch (portElementReader.Name)
                                                {
                                                    // The subtree's first node is the port element
                                                    // itself, which carries protocol and portid.
                                                    case "port":
                                                    // Errors in port attributes are swallowed so one
                                                    // malformed port keeps its defaults instead of
                                                    // aborting the host.
                                                    try
                                                    {
                                                        // HasAttributes is false for a port element with no
                                                        // attributes, and the service then keeps its
                                                        // defaults.
                                                        if (portElementReader.HasAttributes)
                                                        {
                                                            for (int count = 0; count < portElementReader.AttributeCount; count++)
                                                            {
                                                                portElementReader.MoveToAttribute(count);

                                                                switch (portElementReader.Name)
                                                                {
                                                                    case "protocol":
                                                                        // A protocol that is blank or only whitespace is
                                                                        // stored as an empty string rather than left as
                                                                        // whitespace.
                                                                        deviceIpService.Protocol = !string.IsNullOrWhiteSpace(portElementReader.Value) ? portElementReader.Value : string.Empty;
                                                                        break;
                                                                    case "portid":
                                                                        int port;
                                                                        // For example portid "443" becomes 443, while "abc"
                                                                        // or an empty value becomes 0.
                                                                        if (!int.TryParse(portElementReader.Value, out port))
                                                                        {
                                                                            // An unparseable port id is stored as 0 rather than
                                                                            // failing.
                                                                            port = 0;
                                                                        }

                                                                        deviceIpService.Port = port;
                                                                        break;
                                                                }
                                                            }
                                                        }
                                                        }
                                                        catch { }
                                                        break;

                                                    // The state child holds the port state, for example
                                                    // state="open"; other attributes on it, such as
                                                    // reason, are not read.
                                                    case "state":
                                                    if (portElementReader.HasAttributes)
                                                    {
                                                        for (int count = 0; count < portElementReader.AttributeCount; count++)
                                                        {
                                                            portElementReader.MoveToAttribute(count);

                                                            if (portElementReader.Name == "state")
                                                            {
                                                                // The check and the assignment both use the state
                                                                // attribute, so only that attribute sets State.
                                                                deviceIpService.State = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                            }
                                                        }
                                                    }

                                                    break;

                                                    // The service element supplies the detected service
                                                    // details; each attribute is copied across with
                                                    // whitespace turned into an empty string, and
                                                    // attributes not present leave the property at its
                                                    // default.
                                                    case "service":
                                                    if (portElementReader.HasAttributes)
                                                    {
                                                        for (int count = 0; count < portElementReader.AttributeCount; count++)
                                                        {
                                                            portElementReader.MoveToAttribute(count);

                                                            switch (portElementReader.Name)
                                                            {
                                                                case "name":
                                                                    // For example a service name of "http" is stored as
                                                                    // "http", and "  " is stored as "".
                                                                    deviceIpService.Name = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "conf":
                                                                    // Unlike the port attributes, a non-numeric conf
                                                                    // throws outside any local catch and aborts the
                                                                    // whole file.
                                                                    deviceIpService.Accuracy = string.IsNullOrWhiteSpace(portElementReader.Value) ? 0 : int.Parse(portElementReader.Value);
                                                                    break;

                                                                case "ostype":
                                                                    deviceIpService.OsType = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "version":
                                                                    deviceIpService.Version = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                // The product attribute is stored in Detail, not in
                                                                // a property named after it.
                                                                case "product":
                                                                    deviceIpService.Detail = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "method":
                                                                    deviceIpService.DetectionMethod = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "extrainfo":
                                                                    deviceIpService.ExtraInfo = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "tunnel":
                                                                    deviceIpService.Tunnel = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "proto":
                                                                    deviceIpService.Proto = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "rpcnum":
                                                                    // The rpcnum value is stored as text in RPCNnum; no
                                                                    // number parsing takes place.
                                                                    deviceIpService.RPCNnum = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "lowver":
                                                                    deviceIpService.Lowver = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "highver":
                                                                    deviceIpService.Highver = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "hostname":
                                                                    deviceIpService.HostName = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "devicetype":
                                                                    deviceIpService.DeviceType = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;

                                                                case "servicefp":
                                                                    // The service fingerprint is stored as the raw
                                                                    // attribute text.
                                                                    deviceIpService.ServiceFp = string.IsNullOrWhiteSpace(portElementReader.Value) ? "" : portElementReader.Value;
                                                                    break;
                                                            }
                                                        }
                                                    }

                                                    break;
                                                }
                                            }

                                            // Every port element adds a service, including ports
                                            // whose attributes failed to parse.
                                            foundServices.Add(deviceIpService);
                                        }
                                    }

                                    break;

                                // Uptime and last boot time come from attributes on the one uptime
                                // element, and the two are read independently of each other.
                                case "uptime":
                                    if (hostReader.HasAttributes)
                                    {
                                        for (int count = 0; count < hostReader.AttributeCount; count++)
                                        {
                                            hostReader.MoveToAttribute(count);

                                            switch (hostReader.Name)
                                            {
                                                case "seconds":
                                                    int seconds;
                                                    // For example seconds="86400" gives 86400, while a
                                                    // missing or non-numeric value gives 0.
                                                    if (!int.TryParse(hostReader.Value, out seconds))
                                                    {
                                                        // An unparseable uptime is stored as 0 seconds.
                                                        seconds = 0;
                                                    }
                                                    // A value outside the int range also fails TryParse
                                                    // and is stored as 0.
                                                    currentDevice.Uptime = seconds;
                                                    break;

                                                case "lastboot":
                                                    try
                                                    {
                                                        var lastBootString = hostReader.Value;

                                                        if (!string.IsNullOrWhiteSpace(lastBootString))
                                                        {
                                                            // The text is handed to the date extension method
                                                            // only when it has content, so a blank lastboot
                                                            // leaves LastReboot untouched.
                                                            var convertedDateTime = lastBootString.CreateDateTimeFromNmapDateTimeFormat();
                                                            // Parse failures yield null from the extension, so
                                                            // LastReboot stays unset instead of holding a bad
                                                            // date.
                                                            currentDevice.LastReboot = convertedDateTime;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        // Any exception thrown during the conversion resets
                                                        // LastReboot to null, so a failed parse never aborts
                                                        // the host or the file.
                                                        currentDevice.LastReboot = null;
                                                    }

                                                    break;
                                            }
                                        }
                                    }

                                    break;

                                case "hostscript":
                                    // The hostscript subtree is loaded into a DOM so the script
                                    // outputs can be queried with XPath by script id and key.
                                    if (!hostReader.IsEmptyElement && hostReader.NodeType == XmlNodeType.Element)
                                    {
                                        // The subtree reader limits the DOM below to this
                                        // hostscript element and everything under it.
                                        XmlReader hostScriptReader = hostReader.ReadSubtree();
                                        XmlDocument xmlDocument = new XmlDocument();
                                        // Loading the DOM consumes the whole subtree, which moves
                                        // the host reader past the hostscript section before the
                                        // next Read.
                                        xmlDocument.Load(hostScriptReader);

                                        // try and get the windows OS
                                        var node = xmlDocument.SelectNodes("/hostscript/script[@id='smb-os-discovery']/elem[@key='os']")[0];
                                        // The XmlNodeList indexer returns null when nothing
                                        // matches, so the null check turns a missing script result
                                        // into a null description.
                                        string osDescription = node != null ? node.InnerText : null;

                                        // A missing or blank OS description leaves the osmatch
                                        // name and osclass values unchanged.
                                        if (!string.IsNullOrWhiteSpace(osDescription))
                                        {
                                            // The host's own OS report replaces the name from
                                            // osmatch, but only Windows hosts also get a
                                            // generation from it.
                                            currentDevice.OsName = ScrubHostScriptValue(osDescription);
                                            // This relies on osclass having been read earlier in
                                            // the same host, since OsFamily comes from that
                                            // element.
                                            if (currentDevice.OsFamily != null && currentDevice.OsFamily.Equals("Windows"))
                                            {
                                                // The generation is parsed from the unscrubbed
                                                // description, while the stored OsName is the
                                                // scrubbed one.
                                                string windowsOsGen = GetWindowsOsGen(osDescription);

                                                // An empty result from GetWindowsOsGen keeps the
                                                // osclass generation and the capped accuracy.
                                                if (!string.IsNullOrWhiteSpace(windowsOsGen))
                                                {
                                                    // The generation tokens have no angle brackets, so
                                                    // scrubbing them leaves the value as it is.
                                                    currentDevice.OsGen = ScrubHostScriptValue(windowsOsGen);
                                                    // The 100 here marks the generation as coming from
                                                    // the host, which the 99 cap above keeps apart from
                                                    // scanner guesses.
                                                    currentDevice.OsAccuracy = 100; // since this value comes from the host we'll consider it 100% accurate
                                                }
                                            }
                                        }

                                        // see if we get NetBIOS info from this host
                                        var nbstatName = xmlDocument.SelectNodes("/hostscript/script[@id='nbstat']/elem[@key='server_name']")[0];
                                        // InnerText joins all the text under the element, which is
                                        // the server name itself for a plain elem.
                                        string serverName = nbstatName != null ? nbstatName.InnerText : null;

                                        if (!string.IsNullOrWhiteSpace(serverName))
                                        {
                                            // A NetBIOS server name overrides any DNS host name
                                            // read earlier.
                                            currentDevice.HostName = ScrubHostScriptValue(serverName);
                                        }

                                        // The MAC is looked up inside the mac table of the same
                                        // nbstat script that gave the server name.
                                        var macNode = xmlDocument.SelectNodes("/hostscript/script[@id='nbstat']/table[@key='mac']/elem[@key='address']")[0];
                                        var macAddress = macNode != null ? macNode.InnerText : null;

                                        // The vendor lookup below sits inside this block, so a
                                        // NetBIOS vendor is only read when a NetBIOS MAC is also
                                        // present.
                                        if (!string.IsNullOrWhiteSpace(macAddress))
                                        {
                                            // The value is upper-cased before scrubbing so that it
                                            // compares equal to a MAC from the address element,
                                            // which is also upper-cased.
                                            var normalizedMac = ScrubHostScriptValue(macAddress.ToUpper());

                                            // A NetBIOS MAC only fills a missing address; one from
                                            // the address element is kept, and an "UNKNOWN"
                                            // placeholder is never stored.
                                            if (string.IsNullOrEmpty(currentDevice.MacAddress) && normalizedMac.ToUpper() != "UNKNOWN")
                                            {
                                                // For example an address element MAC
                                                // "00:11:22:33:44:55" already set keeps its value,
                                                // and the NetBIOS MAC is discarded.
                                                currentDevice.MacAddress = normalizedMac;
                                            }

                                            var vendor = xmlDocument.SelectNodes("/hostscript/script[@id='nbstat']/table[@key='mac']/elem[@key='manuf']")[0];
                                            var vendorName = vendor != null ? vendor.InnerText : null;

                                            if (!string.IsNullOrWhiteSpace(vendorName))
                                            {
                                                // The vendor is scrubbed but, unlike the MAC, not
                                                // upper-cased before it is stored.
                                                var normalizedVendor = ScrubHostScriptValue(vendorName);

                                                // As with the MAC, the NetBIOS vendor only fills an
                                                // empty vendor and ignores "UNKNOWN".
                                                if (string.IsNullOrEmpty(currentDevice.NicVendor) && normalizedVendor.ToUpper() != "UNKNOWN")
                                                {
                                                    currentDevice.NicVendor = normalizedVendor;
                                                }
                                            }
                                        }
                                    }

                                    break;

                                // A trace element becomes zero or more hop records, one for each
                                // child element that has attributes.
                                case "trace":
                                    // The NodeType test skips the trace end tag, and the
                                    // empty-element test skips a trace with no hops, since
                                    // ReadSubtree needs an element start.
                                    if (!hostReader.IsEmptyElement && hostReader.NodeType == XmlNodeType.Element)
                                    {
                                        // Port and protocol come from the trace element and are
                                        // copied onto every hop record.
                                        string tracePort = null;
                                        string tracePortProto = null;

                                        if (hostReader.HasAttributes)
                                        {
                                            // GetAttribute returns null for an absent port or
                                            // proto, so the hops then carry null rather than an
                                            // empty string.
                                            tracePort = hostReader.GetAttribute("port");
                                            tracePortProto = hostReader.GetAttribute("proto");
                                        }

                                        // The attributes are read before ReadSubtree, because
                                        // ReadSubtree changes the reader's position and the trace
                                        // element's attributes could no longer be read afterwards.
                                        XmlReader nestedReader = hostReader.ReadSubtree();
                                        // Moves onto the trace element itself, so only its
                                        // children are read as hops below.
                                        nestedReader.Read();

                                        // Reading stops at the first non-element node, so hops
                                        // written as consecutive empty elements are all read,
                                        // while the first end tag or text node ends the loop.
                                        while (nestedReader.Read() && nestedReader.NodeType == XmlNodeType.Element)
                                        {
                                            // Child elements without attributes produce no hop
                                            // record.
                                            if (!nestedReader.HasAttributes)
                                            {
                                                continue;
                                            }

                                            // Each hop starts with the trace-level port and
                                            // protocol and then gets its own ttl, rtt, address and
                                            // host.
                                            DeviceTraceRoute deviceTraceRoute = new DeviceTraceRoute();
                                            deviceTraceRoute.TracePort = tracePort;
                                            deviceTraceRoute.TraceProtocol = tracePortProto;

                                            for (int count = 0; count < nestedReader.AttributeCount; count++)
                                            {
                                                nestedReader.MoveToAttribute(count);

                                                switch (nestedReader.Name)
                                                {
                                                    case "ttl":
                                                        // Values stay strings, so for example rtt "1.23" is
                                                        // stored as text and not parsed as a number.
                                                        deviceTraceRoute.HopTtl = string.IsNullOrWhiteSpace(nestedReader.Value) ? "" : nestedReader.Value;
                                                        break;

                                                    case "rtt":
                                                        deviceTraceRoute.HopRtt = string.IsNullOrWhiteSpace(nestedReader.Value) ? "" : nestedReader.Value;
                                                        break;

                                                    case "ipaddr":
                                                        deviceTraceRoute.HopIpAddress = string.IsNullOrWhiteSpace(nestedReader.Value) ? "" : nestedReader.Value;
                                                        break;

                                                    case "host":
                                                        deviceTraceRoute.HopHost = string.IsNullOrWhiteSpace(nestedReader.Value) ? "" : nestedReader.Value;
                                                        break;
                                                }
                                            }

                                            // Hops are kept in document order, which for a trace
                                            // is the order of ttl values as listed in the report.
                                            routeHops.Add(deviceTraceRoute);
                                        }
                                    }

                                    break;
                            }
                        }

                        // Hosts without a name get "UNKNOWN-" plus the MAC, or plus a random GUID
                        // when there is no MAC, so every record has a non-empty host name.
                        currentDevice.HostName = string.IsNullOrWhiteSpace(currentDevice.HostName) ? "UNKNOWN-" + (string.IsNullOrWhiteSpace(currentDevice.MacAddress) ? Guid.NewGuid().ToString("N") : currentDevice.MacAddress) : currentDevice.HostName;
                        // Services are attached even to hosts that the filter below drops.
                        currentDevice.DeviceIpServices = foundServices.ToArray();

                        // Only hosts that are up and have an IPv4 address are returned; hops are
                        // tagged with that address so they can be linked back to the device.
                        if (currentDevice.Status == "up" && !string.IsNullOrWhiteSpace(currentDevice.IpAddress))
                        {
                            // The hop records did not know the device address while they were
                            // read, so it is copied onto them here, once the whole host has been
                            // read.
                            routeHops.ForEach(a => a.DeviceIpAddress = currentDevice.IpAddress);
                            // Hops are attached only to devices that pass the filter; a dropped
                            // host's hops are discarded with it.
                            currentDevice.DeviceTraceRoutes = routeHops.ToArray();
                            returnDevices.Add(currentDevice);
                        }

                        // Classification also runs for hosts that were not added, and it runs
                        // after the host name and services have been filled in.
                        DeviceInfo deviceInfo = currentDevice.GetDeviceInfo();
                        // The classifier works from a DeviceInfo built from the finished device,
                        // and its result is written back into DeviceType.
                        currentDevice.DeviceType = new DeviceClassifier(deviceInfo).Classify();
                    }

                    // Returning inside the using block disposes the text reader before the list
                    // reaches the caller.
                    return returnDevices;
                }
            }
            catch (Exception ex)
            {
                // Failures from classification or the date extension end up here too, wrapped with
                // the same message as XML errors, and all devices parsed so far are lost.
                throw new Exception("Failed to parse Nmap output.", ex);
            }
        }

        /// <summary>
        /// Finds the first known Windows generation token in an OS description and returns it, with
        /// two version numbers mapped to release names, or an empty string if no token is found.
        /// </summary>
        private static string GetWindowsOsGen(string osDescription)
        {
            // Order matters: the first token contained in the description wins, so the server years
            // come before the single digits that a build number such as 7601 holds, and "8.1" before
            // "8"; e.g. "Windows Server 2008 R2 Standard 7601" yields "2008".
            string windowsOsGen = new[] { "2003", "2008", "2012", "2016", "2019", "5.0", "5.1", "XP", "Vista", "8.1", "10", "7", "8" }
                .FirstOrDefault(osDescription.Contains);

            // FirstOrDefault yields null when no token matches, and turning that into an empty
            // string lets the Replace calls below run without a null check.
            windowsOsGen = string.IsNullOrWhiteSpace(windowsOsGen) ? string.Empty : windowsOsGen;
            // Version numbers map to release names: "5.0" becomes "2000" and "5.1" becomes "XP";
            // no match yields an empty string.
            windowsOsGen = windowsOsGen.Replace("5.0", "2000");
            // Each token is an exact list entry, so each Replace only changes its own token; for
            // example "5.1" becomes "XP" and "2012" passes through unchanged.
            windowsOsGen = windowsOsGen.Replace("5.1", "XP");

            // An empty result tells the caller to keep the generation and accuracy from osclass.
            return windowsOsGen;
        }

        /// <summary>
        /// Removes angle brackets, raw or entity-encoded, from script output before it is stored.
        /// </summary>
        private static string ScrubHostScriptValue(string value)
        {
            // For example "<unknown>" becomes "unknown" and "&lt;x&gt;" becomes "x"; any other
            // text is kept as it is.
            return value.Replace("&lt;", string.Empty)
                        .Replace("<", string.Empty)
                        .Replace("&gt;", string.Empty)
                        .Replace(">", string.Empty);
        }
    }
}
