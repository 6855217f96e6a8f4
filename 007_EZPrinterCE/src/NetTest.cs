/*
 * Runs a one-shot network diagnostic and returns whether a fixed status server answered. Test
 * first resets all result state, then gathers the device's addresses, gateways, DNS, WINS and DHCP
 * servers, pinging each one and keeping only those for which IcmpPing.Ping returns true. It then
 * resolves the server name, or falls back to a literal address, pings it, traces the route and
 * sends an HTTP request. If a results file could be opened, it writes a text report with IP, TCP
 * and UDP counters. The public properties expose the live lists and flags, which stay valid until
 * the next Test call.
 */
namespace EZPrinterCE
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using Microsoft.Win32;
    using System.IO;

    /// <summary>
    /// Holds the results of the most recent Test call, so the properties should be read only after
    /// Test returns. Each call clears and refills the same list instances, so a list reference kept
    /// from an earlier call changes along with them.
    /// </summary>
    public class NetTest
    {
        /// <summary>
        /// The report goes to the storage card first and to the hard disk only if that open throws;
        /// FileMode.Create replaces any earlier report at the chosen path.
        /// </summary>
        public const string NetTestResultsFileNameStorageCard = @"\Storage Card\NetworkTestResults.txt";
        public const string NetTestResultsFileNameHardDrive = @"\Hard Disk\NetworkTestResults.txt";
        /// <summary>
        /// Host name that is resolved to check DNS, then pinged, traced and requested over HTTP
        /// when the lookup succeeds.
        /// </summary>
        public const string ServerHost = "status.vendor.example";
        /// <summary>
        /// Used only when the lookup of ServerHost fails; it is parsed with IPAddress.Parse rather
        /// than looked up, and it then also forms the HTTP URL.
        /// </summary>
        public const string ServerHostIP = "203.0.113.10";

        /// <summary>
        /// One pinged address with the status and round-trip time that IcmpPing.Ping writes through
        /// its out parameters. Because it is a struct, each list holds its own copy, filled before
        /// Add.
        /// </summary>
        public struct DataPingable
        {
            public System.Net.IPAddress m_device;
            /// <summary>
            /// Raw ping status; the report casts it to IcmpPing.ICMP_ECHO_REPLY.Statuses to print a
            /// name, and the server check compares it with IP_SUCCESS.
            /// </summary>
            public uint m_status;
            public uint m_roundTripTimeMS;
        }

        /// <summary>
        /// Holds only addresses for which Ping returned true. A kept entry can still carry a
        /// non-success status, which the report prints by name.
        /// </summary>
        private List<DataPingable> m_ipAddress = new List<DataPingable>();
        public List<DataPingable> IpAddress { get { return m_ipAddress; } }

        private List<DataPingable> m_gateway = new List<DataPingable>();
        public List<DataPingable> Gateway { get { return m_gateway; } }

        private List<DataPingable> m_dns = new List<DataPingable>();
        public List<DataPingable> DNS { get { return m_dns; } }

        private List<DataPingable> m_wins = new List<DataPingable>();
        public List<DataPingable> WINS { get { return m_wins; } }

        private List<DataPingable> m_dhcpServer = new List<DataPingable>();
        public List<DataPingable> DhcpServer { get { return m_dhcpServer; } }

        /// <summary>
        /// Subnet masks are stored as returned and are never pinged; the report checks them with
        /// IsValidSubnetMask.
        /// </summary>
        private List<System.Net.IPAddress> m_subnetMask = new List<System.Net.IPAddress>();
        public List<System.Net.IPAddress> SubnetMask { get { return m_subnetMask; } }

        /// <summary>
        /// Lines copied one by one from IcmpPing.TraceRoute for the server address and written
        /// under the "TraceRoute" heading.
        /// </summary>
        private List<string> m_traceRoute = new List<string>();
        public List<string> TraceRoute { get { return m_traceRoute; } }

        private bool m_dhcpEnable = false;
        public bool DhcpEnable { get { return m_dhcpEnable; } }

        /// <summary>
        /// Overall server result: the ping result first, replaced by the HTTP result whenever a
        /// response arrives. The Icmp and Http fields keep each outcome separately, are read only
        /// by the report and have no public getter.
        /// </summary>
        private bool m_zalbefenReachable = false;
        private bool m_zalbefenReachableIcmp = false;
        private bool m_zalbefenReachableHttp = false;
        public bool ZalbefenReachable { get { return m_zalbefenReachable; } }

        /// <summary>
        /// True once Dns.GetHostEntry on ServerHost returns an entry without throwing; it also
        /// chooses between the name and the literal address for the later steps.
        /// </summary>
        private bool m_dnsOk = false;
        public bool DNS_OK { get { return m_dnsOk; } }

        /// <summary>
        /// Returns true only when the server ping reports IP_SUCCESS with no HTTP response, or when
        /// an HTTP response has status OK. Every other path, including exceptions, returns false.
        /// Failures never leave this method: they are caught, logged when a report file is open,
        /// and ret keeps whatever was set before the throw.
        /// </summary>
        public bool Test()
        {
            bool ret = false;
            // Step counter set before each stage and printed in every exception line, so a report
            // shows where a failure happened. For example, "debug:25" means the HTTP request was
            // created but GetResponse had not returned.
            Int32 debug = 0;

            //debug
            StreamWriter fstream = null;
            // A missing card or a locked file only disables the report; the network checks still
            // run with fstream null, and every write below is guarded by a null check.
            try
            {
                fstream = new StreamWriter(new FileStream(NetTestResultsFileNameStorageCard, FileMode.Create, FileAccess.Write));
            }
            catch (Exception)
            { 
                //file open error; no biggy - 
                if (fstream == null)
                { 
                    // Second and last attempt. If it also throws, fstream stays null and Test runs
                    // without writing a report.
                    try
                    {
                        fstream = new StreamWriter(new FileStream(NetTestResultsFileNameHardDrive, FileMode.Create, FileAccess.Write));
                    }
                    catch (Exception)
                    {
                        //file open error; no biggy - 
                        fstream = null;
                    }
                }
            }

            // This outer try covers the collection steps up to debug 8. An exception there jumps
            // to the "Exception2" line and skips everything after it, including the server checks.
            try
            {
                // The header names the device and gives the local date and time of the run.
                if (fstream != null)
                {
                    fstream.WriteLine("Net Test");
                    fstream.WriteLine(string.Format("device: {0}  {1} {2}",
                                            Iphlpapi.GetDeviceName(),
                                            DateTime.Now.ToLongDateString(),
                                            DateTime.Now.ToLongTimeString()
                                          ));
                }

                // Reset everything before collecting, so a second Test call does not add to the
                // previous call's results or keep stale flags.
                m_ipAddress.Clear();
                m_gateway.Clear();
                m_dns.Clear();
                m_dns.Clear();
                m_wins.Clear();
                m_dhcpServer.Clear();
                m_subnetMask.Clear();
                m_traceRoute.Clear();
                m_dhcpEnable = false;
                m_zalbefenReachable = false;
                m_zalbefenReachableIcmp = false;
                m_zalbefenReachableHttp = false;
                m_dnsOk = false;

                // Local IP addresses. Null arrays and null elements are skipped, so the lists
                // never hold a null m_device.
                debug = 1;
                {
                    System.Net.IPAddress[] addresses = Iphlpapi.GetDefaultIPAddresses();
                    if (addresses != null)
                    {
                        foreach (System.Net.IPAddress address in addresses)
                        {
                            if (address != null)
                            {
                                DataPingable dp = new DataPingable();
                                dp.m_device = address;
                                // Ping fills m_status and m_roundTripTimeMS in place. The entry is
                                // kept only when Ping returns true, so an address whose ping call
                                // fails leaves no trace in the report.
                                if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
                                {
                                    m_ipAddress.Add(dp);
                                }
                            }
                        }
                    }
                }

                // Gateways, handled exactly like the local addresses above.
                debug = 2;
                {
                    System.Net.IPAddress[] addresses = Iphlpapi.GetDefaultGateways();
                    if (addresses != null)
                    {
                        foreach (System.Net.IPAddress address in addresses)
                        {
                            if (address != null)
                            {
                                DataPingable dp = new DataPingable();
                                dp.m_device = address;
                                if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
                                {
                                    m_gateway.Add(dp);
                                }
                            }
                        }
                    }
                }

                // DNS servers, handled the same way; this only pings them, and name resolution is
                // tested separately at step 8.
                debug = 3;
                {
                    System.Net.IPAddress[] addresses = Iphlpapi.GetDefaultDNSs();
                    if (addresses != null)
                    {
                        foreach (System.Net.IPAddress address in addresses)
                        {
                            if (address != null)
                            {
                                DataPingable dp = new DataPingable();
                                dp.m_device = address;
                                if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
                                {
                                    m_dns.Add(dp);
                                }
                            }
                        }
                    }
                }

                // WINS servers, handled the same way.
                debug = 4;
                {
                    System.Net.IPAddress[] addresses = Iphlpapi.GetWINS();
                    if (addresses != null)
                    {
                        foreach (System.Net.IPAddress address in addresses)
                        {
                            if (address != null)
                            {
                                DataPingable dp = new DataPingable();
                                dp.m_device = address;
                                if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
                                {
                                    m_wins.Add(dp);
                                }
                            }
                        }
                    }
                }

                // DHCP servers, handled the same way.
                debug = 5;
                {
                    System.Net.IPAddress[] addresses = Iphlpapi.GetDhcpServer();
                    if (addresses != null)
                    {
                        foreach (System.Net.IPAddress address in addresses)
                        {
                            if (address != null)
                            {
                                DataPingable dp = new DataPingable();
                                dp.m_device = address;
                                if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
                                {
                                    m_dhcpServer.Add(dp);
                                }
                            }
                        }
                    }
                }

                // Subnet masks are collected without a ping; only null entries are dropped.
                debug = 6;
                {
                    System.Net.IPAddress[] addresses = Iphlpapi.GetSubnetMask();
                    if (addresses != null)
                    {
                        foreach (System.Net.IPAddress address in addresses)
                        {
                            if (address != null)
                            {
                                m_subnetMask.Add(address);
                            }
                        }
                    }
                }

                debug = 7;
                // Stored as returned and printed as "DhcpEnable: True" or "False" near the end of
                // the report.
                m_dhcpEnable = Iphlpapi.GetEnableDHCP();

                debug = 8;
                {
                    // Local copy, because the name is replaced by the literal address when the
                    // lookup fails, and the ping, trace and URL all use whichever value is left.
                    string serverHost = ServerHost;
                    {
                        System.Net.IPHostEntry hostEntry;

                        //IPv4
                        try
                        {
                            debug = 9;
                            // This first lookup only decides m_dnsOk. Any exception, such as an
                            // unknown host, is swallowed and leaves m_dnsOk false.
                            hostEntry = System.Net.Dns.GetHostEntry(serverHost);
                            if (hostEntry != null)
                            {
                                m_dnsOk = true;
                            }
                            debug = 10;
                        }
                        catch (Exception)
                        { 
                        }

                        // After this point serverHost is either the name, when it resolved, or the
                        // literal address, which is never sent to DNS.
                        if (!m_dnsOk)
                        {
                            debug = 11;
                            serverHost = ServerHostIP;
                            debug = 12;
                        }

                        debug = 13;
                        {
                            DataPingable dp = new DataPingable();

                            System.Net.IPAddress address = null;
                            {
                                debug = 14;
                                // This inner try covers the server checks and the whole report. An
                                // exception here writes an "Exception1" line and skips the rest of
                                // the report, such as the statistics blocks.
                                try
                                {
                                    debug = 15;
                                    if (m_dnsOk)
                                    {
                                        // The name is resolved a second time to get the address
                                        // list to ping; the first lookup's entry is not reused.
                                        hostEntry = System.Net.Dns.GetHostEntry(serverHost);
                                    }
                                    else
                                    {
                                        // serverHost is the literal address here; it is parsed
                                        // directly rather than looked up.
                                        hostEntry = null;
                                        address = System.Net.IPAddress.Parse(serverHost);
                                    }
                                    if (hostEntry != null)
                                    {
                                        debug = 16;
                                        // Takes the first IPv4 address in the list. If the entry
                                        // has only IPv6 addresses, address stays null and the ping
                                        // is skipped.
                                        foreach (var ip in hostEntry.AddressList)
                                        {
                                            debug = 17;
                                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                                            {
                                                debug = 18;
                                                address = ip;
                                                break;
                                            }
                                        }
                                    }
                                    debug = 19;

                                    // Without an address the ICMP flags stay false, and only the
                                    // HTTP result below can set ret.
                                    if (address != null)
                                    {
                                        debug = 20;
                                        dp.m_device = address;
                                        if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
                                        {
                                            debug = 21;
                                            UInt32 icmpEchoReplyStatus = (UInt32)dp.m_status;
                                            // The ICMP result is set first. If the HTTP request
                                            // below gets a response, it overwrites
                                            // m_zalbefenReachable and ret. If no response arrives,
                                            // this ping result stands. m_zalbefenReachableIcmp keeps
                                            // the ping outcome separately for the report.
                                            m_zalbefenReachable = (icmpEchoReplyStatus == (UInt32)IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS);
                                            m_zalbefenReachableIcmp = m_zalbefenReachable;
                                            ret = m_zalbefenReachable;
                                        }
                                    }

                                    // Runs whether or not the ping returned true. A null result
                                    // adds nothing to the trace list.
                                    List<string> result = IcmpPing.TraceRoute(address);
                                    if (result != null)
                                    {
                                        debug = 22;
                                        foreach (string str in result)
                                        {
                                            debug = 23;
                                            m_traceRoute.Add(str);
                                        }
                                    }

                                    debug = 24;
                                    {
                                        HttpWebResponse httpResponse = null;

                                        HttpWebRequest httpRequest = null;

                                        Uri url;
                                        url = new Uri(string.Format("http://{0}/remote", serverHost));

                                        httpRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
                                        // Asks for the connection to close after this single
                                        // request instead of staying open for reuse.
                                        httpRequest.KeepAlive = false;

                                        debug = 25;
                                        try
                                        {
                                            // HttpWebRequest.GetResponse throws a WebException for
                                            // error statuses such as 404 as well as for connection
                                            // failures, so those cases go to the catch and leave
                                            // httpResponse null.
                                            httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                                        }
                                        catch (Exception exc)
                                        {
                                            if (fstream != null)
                                            {
                                                // An HTTP failure is only logged. ret and
                                                // m_zalbefenReachable keep the ping result, and the
                                                // report below is still written.
                                                fstream.WriteLine(string.Format("Exception httpRequest.GetResponse(): \"{0}\" debug:{1}", exc.Message, debug.ToString()));
                                            }
                                        }

                                        debug = 26;
                                        // A response here overrides the ping result. Only status
                                        // OK counts, so a response with any other status sets
                                        // m_zalbefenReachable and ret to false even after a
                                        // successful ping.
                                        if (httpResponse != null)
                                        {
                                            debug = 27;
                                            HttpStatusCode httpStatusCode = httpResponse.StatusCode;
                                            debug = 28;
                                            m_zalbefenReachable = (httpStatusCode == HttpStatusCode.OK);
                                            // Closing releases the connection; the status code has
                                            // already been copied into httpStatusCode.
                                            httpResponse.Close();
                                            httpResponse = null;
                                            m_zalbefenReachableHttp = m_zalbefenReachable;
                                            ret = m_zalbefenReachable;
                                        }
                                    }

                                    debug = 29;
                                    // The report is written only after every check has finished,
                                    // so it shows the final values of all flags and lists.
                                    if (fstream != null)
                                    {
                                        // Sections with no entries are left out completely,
                                        // heading and blank line included.
                                        if ((IpAddress != null) && (IpAddress.Count > 0))
                                        {
                                            fstream.WriteLine();
                                            fstream.WriteLine("IP Address");
                                            foreach (DataPingable dps in IpAddress)
                                            {
                                                if (dps.m_device != null)
                                                {
                                                    UInt32 icmpEchoReplyStatus = (UInt32)dps.m_status;
                                                    // A status value with no named member in Statuses
                                                    // prints as its number through the enum's ToString.
                                                    IcmpPing.ICMP_ECHO_REPLY.Statuses s = (IcmpPing.ICMP_ECHO_REPLY.Statuses)icmpEchoReplyStatus;
                                                    fstream.WriteLine(string.Format("{0} {1}ms {2}", dps.m_device.ToString(), dps.m_roundTripTimeMS, (IsValidAddress(dps.m_device) ? (s.ToString()) : ("<---------- INVALID IP ADDRESS!"))));
                                                }
                                            }
                                        }

                                        if ((Gateway != null) && (Gateway.Count > 0))
                                        {
                                            fstream.WriteLine();
                                            fstream.WriteLine("Gateway");
                                            foreach (DataPingable dps in Gateway)
                                            {
                                                if (dps.m_device != null)
                                                {
                                                    UInt32 icmpEchoReplyStatus = (UInt32)dps.m_status;
                                                    IcmpPing.ICMP_ECHO_REPLY.Statuses s = (IcmpPing.ICMP_ECHO_REPLY.Statuses)icmpEchoReplyStatus;
                                                    fstream.WriteLine(string.Format("{0} {1}ms {2}", dps.m_device.ToString(), dps.m_roundTripTimeMS, (IsValidAddress(dps.m_device) ? (s.ToString()) : ("<---------- INVALID IP ADDRESS!"))));
                                                }
                                            }
                                        }

                                        if ((DNS != null) && (DNS.Count > 0))
                                        {
                                            fstream.WriteLine();
                                            fstream.WriteLine("DNS");
                                            foreach (DataPingable dps in DNS)
                                            {
                                                if (dps.m_device != null)
                                                {
                                                    UInt32 icmpEchoReplyStatus = (UInt32)dps.m_status;
                                                    IcmpPing.ICMP_ECHO_REPLY.Statuses s = (IcmpPing.ICMP_ECHO_REPLY.Statuses)icmpEchoReplyStatus;
                                                    fstream.WriteLine(string.Format("{0} {1}ms {2}", dps.m_device.ToString(), dps.m_roundTripTimeMS, (IsValidAddress(dps.m_device) ? (s.ToString()) : ("<---------- INVALID IP ADDRESS!"))));
                                                }
                                            }
                                        }

                                        if ((WINS != null) && (WINS.Count > 0))
                                        {
                                            fstream.WriteLine();
                                            fstream.WriteLine("WINS");
                                            foreach (DataPingable dps in WINS)
                                            {
                                                if (dps.m_device != null)
                                                {
                                                    UInt32 icmpEchoReplyStatus = (UInt32)dps.m_status;
                                                    IcmpPing.ICMP_ECHO_REPLY.Statuses s = (IcmpPing.ICMP_ECHO_REPLY.Statuses)icmpEchoReplyStatus;
                                                    fstream.WriteLine(string.Format("{0} {1}ms {2}", dps.m_device.ToString(), dps.m_roundTripTimeMS, (IsValidAddress(dps.m_device) ? (s.ToString()) : ("<---------- INVALID IP ADDRESS!"))));
                                                }
                                            }
                                        }

                                        if ((DhcpServer != null) && (DhcpServer.Count > 0))
                                        {
                                            fstream.WriteLine();
                                            fstream.WriteLine("DhcpServer");
                                            foreach (DataPingable dps in DhcpServer)
                                            {
                                                if (dps.m_device != null)
                                                {
                                                    UInt32 icmpEchoReplyStatus = (UInt32)dps.m_status;
                                                    IcmpPing.ICMP_ECHO_REPLY.Statuses s = (IcmpPing.ICMP_ECHO_REPLY.Statuses)icmpEchoReplyStatus;
                                                    fstream.WriteLine(string.Format("{0} {1}ms {2}", dps.m_device.ToString(), dps.m_roundTripTimeMS, (IsValidAddress(dps.m_device) ? (s.ToString()) : ("<---------- INVALID IP ADDRESS!"))));
                                                }
                                            }
                                        }

                                        // Masks have no ping data, so each line is the mask
                                        // followed by either nothing or the INVALID SUBNET MASK
                                        // marker.
                                        if ((SubnetMask != null) && (SubnetMask.Count > 0))
                                        {
                                            fstream.WriteLine();
                                            fstream.WriteLine("SubnetMask");
                                            foreach (IPAddress device in SubnetMask)
                                            {
                                                if (device != null)
                                                {
                                                    fstream.WriteLine(string.Format("{0} {1}", device.ToString(), (IsValidSubnetMask(device) ? ("") : ("<---------- INVALID SUBNET MASK!"))));
                                                }
                                            }
                                        }

                                        // Trace lines are written verbatim, one per line, in the
                                        // order TraceRoute returned them.
                                        if ((TraceRoute != null) && (TraceRoute.Count > 0))
                                        {
                                            fstream.WriteLine();
                                            fstream.WriteLine("TraceRoute");
                                            foreach (string str in TraceRoute)
                                            {
                                                if (str != null)
                                                {
                                                    fstream.WriteLine(str);
                                                }
                                            }
                                        }

                                        // Summary flags, with the ICMP and HTTP outcomes kept
                                        // apart so the report shows which check set the overall
                                        // result.
                                        fstream.WriteLine();
                                        fstream.WriteLine("DhcpEnable: " + DhcpEnable.ToString());
                                        fstream.WriteLine();
                                        fstream.WriteLine("ZalbefenReachable: " + ZalbefenReachable.ToString());
                                        fstream.WriteLine();
                                        fstream.WriteLine("ZalbefenReachableIcmp: " + m_zalbefenReachableIcmp.ToString());
                                        fstream.WriteLine();
                                        fstream.WriteLine("ZalbefenReachableHttp: " + m_zalbefenReachableHttp.ToString());
                                        fstream.WriteLine();
                                        fstream.WriteLine("DNS_OK: " + DNS_OK.ToString());
                                        fstream.WriteLine();
                                        fstream.WriteLine("IP Stats");
                                        // The counters are whatever GetIpStatistics writes into
                                        // the zeroed struct passed by ref; each field then goes on
                                        // its own line.
                                        Iphlpapi._MIB_IPSTATS ipStats = new Iphlpapi._MIB_IPSTATS();
                                        Iphlpapi.GetIpStatistics(ref ipStats);
                                        fstream.WriteLine("Forwarding: " + ipStats.dwForwarding.ToString());
                                        fstream.WriteLine("DefaultTTL: " + ipStats.dwDefaultTTL.ToString());
                                        fstream.WriteLine("InReceives: " + ipStats.dwInReceives.ToString());
                                        fstream.WriteLine("InHdrErrors: " + ipStats.dwInHdrErrors.ToString());
                                        fstream.WriteLine("InAddrErrors: " + ipStats.dwInAddrErrors.ToString());
                                        fstream.WriteLine("ForwDatagrams: " + ipStats.dwForwDatagrams.ToString());
                                        fstream.WriteLine("InUnknownProtos: " + ipStats.dwInUnknownProtos.ToString());
                                        fstream.WriteLine("InDiscards: " + ipStats.dwInDiscards.ToString());
                                        fstream.WriteLine("InDelivers: " + ipStats.dwInDelivers.ToString());
                                        fstream.WriteLine("OutRequests: " + ipStats.dwOutRequests.ToString());
                                        fstream.WriteLine("RoutingDiscards: " + ipStats.dwRoutingDiscards.ToString());
                                        fstream.WriteLine("OutDiscards: " + ipStats.dwOutDiscards.ToString());
                                        fstream.WriteLine("OutNoRoutes: " + ipStats.dwOutNoRoutes.ToString());
                                        fstream.WriteLine("ReasmTimeout: " + ipStats.dwReasmTimeout.ToString());
                                        fstream.WriteLine("ReasmReqds: " + ipStats.dwReasmReqds.ToString());
                                        fstream.WriteLine("ReasmOks: " + ipStats.dwReasmOks.ToString());
                                        fstream.WriteLine("ReasmFails: " + ipStats.dwReasmFails.ToString());
                                        fstream.WriteLine("FragOks: " + ipStats.dwFragOks.ToString());
                                        fstream.WriteLine("FragFails: " + ipStats.dwFragFails.ToString());
                                        fstream.WriteLine("FragCreate: " + ipStats.dwFragCreates.ToString());
                                        fstream.WriteLine("NumIf: " + ipStats.dwNumIf.ToString());
                                        fstream.WriteLine("NumAddr: " + ipStats.dwNumAddr.ToString());
                                        fstream.WriteLine("NumRoutes: " + ipStats.dwNumRoutes.ToString());
                                        fstream.WriteLine();
                                        fstream.WriteLine("TCP Stats");
                                        // TCP counters, filled and written the same way.
                                        Iphlpapi._MIB_TCPSTATS tcpStats = new Iphlpapi._MIB_TCPSTATS();
                                        Iphlpapi.GetTcpStatistics(ref tcpStats);
                                        fstream.WriteLine("RtoAlgorithm: " + tcpStats.dwRtoAlgorithm.ToString());
                                        fstream.WriteLine("RtoMin: " + tcpStats.dwRtoMin.ToString());
                                        fstream.WriteLine("RtoMax: " + tcpStats.dwRtoMax.ToString());
                                        fstream.WriteLine("MaxConn: " + tcpStats.dwMaxConn.ToString());
                                        fstream.WriteLine("ActiveOpens: " + tcpStats.dwActiveOpens.ToString());
                                        fstream.WriteLine("PassiveOpens: " + tcpStats.dwPassiveOpens.ToString());
                                        fstream.WriteLine("AttemptFails: " + tcpStats.dwAttemptFails.ToString());
                                        fstream.WriteLine("EstabResets: " + tcpStats.dwEstabResets.ToString());
                                        fstream.WriteLine("CurrEstab: " + tcpStats.dwCurrEstab.ToString());
                                        fstream.WriteLine("InSegs: " + tcpStats.dwInSegs.ToString());
                                        fstream.WriteLine("OutSegs: " + tcpStats.dwOutSegs.ToString());
                                        fstream.WriteLine("RetransSegs: " + tcpStats.dwRetransSegs.ToString());
                                        fstream.WriteLine("InErrs: " + tcpStats.dwInErrs.ToString());
                                        fstream.WriteLine("OutRsts: " + tcpStats.dwOutRsts.ToString());
                                        fstream.WriteLine("NumConns: " + tcpStats.dwNumConns.ToString());
                                        fstream.WriteLine();
                                        fstream.WriteLine("UDP Stats");
                                        // UDP counters, filled and written the same way; this is
                                        // the last part of a complete report.
                                        Iphlpapi._MIB_UDPSTATS udpStats = new Iphlpapi._MIB_UDPSTATS();
                                        Iphlpapi.GetUdpStatistics(ref udpStats);
                                        fstream.WriteLine("InDatagrams: " + udpStats.dwInDatagrams.ToString());
                                        fstream.WriteLine("NoPorts: " + udpStats.dwNoPorts.ToString());
                                        fstream.WriteLine("InErrors: " + udpStats.dwInErrors.ToString());
                                        fstream.WriteLine("OutDatagrams: " + udpStats.dwOutDatagrams.ToString());
                                        fstream.WriteLine("NumAddrs: " + udpStats.dwNumAddrs.ToString());
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // ret and the flags keep any values already set, so an
                                    // exception after a successful ping can still return true.
                                    if (fstream != null)
                                    {
                                        fstream.WriteLine(string.Format("Exception1: \"{0}\" debug:{1}", exc.Message, debug.ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc) 
            {
                // Reached only from the collection steps; debug then holds a value from 1 to 8.
                if (fstream != null)
                {
                    fstream.WriteLine(string.Format("Exception2: \"{0}\" debug:{1}", exc.Message, debug.ToString()));
                }
            }
            finally
            {
                // Closing flushes the buffered report to the file; whatever was written before an
                // exception is kept.
                if (fstream != null)
                {
                    fstream.Close();
                }
            }
            // False unless the server checks set it; see the ping and HTTP steps above.
            return ret;
        }

        private bool IsValidAddress(IPAddress address)
        {
            bool ret = true;
            IPAddress ipZero = new IPAddress(0);
            if (address.Equals(ipZero))
            {
                ret = false;
            }
            return ret;
        }
 
        private bool IsValidSubnetMask(IPAddress address)
        {
            bool ret = true;
            IPAddress ipZero = new IPAddress(0);
            if (address.Equals(ipZero))
            {
                ret = false;
            }
            return ret;
        }

    }
}
