/*
 * Gathers this machine's network settings and IPv4 protocol counters through
 * System.Net.NetworkInformation and returns them in the shapes of the IP helper API. Each address
 * getter passes Addresses a small delegate that picks one kind of address from an interface's
 * properties. Addresses then walks the interfaces that are up and not loopback, isolates failures
 * per interface, and returns only distinct IPv4 addresses. The statistics getters fetch one
 * platform statistics object and copy each counter through Value, so a counter the platform cannot
 * supply becomes 0 without stopping the others. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace EZPrinterCE
{
    /// <summary>
    /// This machine's network facts for NetTest, in the form of the IP helper API: the addresses
    /// of the interfaces that are up (loopback aside) and the IP, TCP and UDP counters. A fact the
    /// system cannot give comes back empty (or 0).
    /// </summary>
    public class Iphlpapi
    {
        /// <summary>
        /// Counter block for GetIpStatistics, with the fields in the order and under the names of
        /// the IP helper MIB structure, each a 32-bit unsigned value.
        /// </summary>
        public struct _MIB_IPSTATS
        {
            public uint dwForwarding;
            public uint dwDefaultTTL;
            public uint dwInReceives;
            public uint dwInHdrErrors;
            public uint dwInAddrErrors;
            public uint dwForwDatagrams;
            public uint dwInUnknownProtos;
            public uint dwInDiscards;
            public uint dwInDelivers;
            public uint dwOutRequests;
            public uint dwRoutingDiscards;
            public uint dwOutDiscards;
            public uint dwOutNoRoutes;
            public uint dwReasmTimeout;
            public uint dwReasmReqds;
            public uint dwReasmOks;
            public uint dwReasmFails;
            public uint dwFragOks;
            public uint dwFragFails;
            public uint dwFragCreates;
            public uint dwNumIf;
            public uint dwNumAddr;
            public uint dwNumRoutes;
        }

        /// <summary>
        /// TCP counter block filled by GetTcpStatistics, with connection counts and retransmission
        /// timeouts carried as plain uint values.
        /// </summary>
        public struct _MIB_TCPSTATS
        {
            public uint dwRtoAlgorithm;
            public uint dwRtoMin;
            public uint dwRtoMax;
            public uint dwMaxConn;
            public uint dwActiveOpens;
            public uint dwPassiveOpens;
            public uint dwAttemptFails;
            public uint dwEstabResets;
            public uint dwCurrEstab;
            public uint dwInSegs;
            public uint dwOutSegs;
            public uint dwRetransSegs;
            public uint dwInErrs;
            public uint dwOutRsts;
            public uint dwNumConns;
        }

        /// <summary>
        /// UDP counter block filled by GetUdpStatistics; dwNumAddrs carries the count of UDP
        /// listeners.
        /// </summary>
        public struct _MIB_UDPSTATS
        {
            public uint dwInDatagrams;
            public uint dwNoPorts;
            public uint dwInErrors;
            public uint dwOutDatagrams;
            public uint dwNumAddrs;
        }

        /// <summary>
        /// Fact defers reading one platform property so that Value can catch whatever that read
        /// throws. AddressFacts lets each address getter choose which addresses of one interface to
        /// append to the shared list.
        /// </summary>
        private delegate object Fact();
        private delegate void AddressFacts(IPInterfaceProperties properties, ArrayList list);

        /// <summary>
        /// the value a fact gives, 0 when the system cannot give it
        /// </summary>
        private static uint Value(Fact fact)
        {
            try
            {
                // Convert.ToInt64 accepts the long and int results of the different getters alike,
                // so one cast to uint serves every counter; in the default unchecked context that
                // cast keeps the low 32 bits.
                return (uint)Convert.ToInt64(fact());
            }
            catch (Exception)
            {
                // A getter that throws because the platform lacks the counter, or a value Convert
                // cannot handle, ends up here and reads as 0.
                return 0;
            }
        }

        /// <summary>
        /// the IPv4 addresses collected from each interface that is up, loopback aside
        /// </summary>
        private static IPAddress[] Addresses(AddressFacts facts)
        {
            ArrayList list = new ArrayList();
            // The outer try covers the enumeration of the interfaces itself; if that fails, the
            // method returns an empty array instead of throwing.
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only interfaces that are up and not loopback contribute, so a disconnected
                    // adapter adds nothing.
                    if ((ni.OperationalStatus != OperationalStatus.Up) ||
                        (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback))
                        continue;
                    // An interface whose properties cannot be read is skipped while the remaining
                    // interfaces are still collected.
                    try
                    {
                        facts(ni.GetIPProperties(), list);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            // The delegates may add IPv6 addresses, and the same address from several interfaces.
            // This pass keeps the first IPv4 copy of each, so two adapters sharing one DNS server
            // yield one entry, in interface order.
            ArrayList v4 = new ArrayList();
            foreach (IPAddress address in list)
            {
                if ((address.AddressFamily == AddressFamily.InterNetwork) && !v4.Contains(address))
                    v4.Add(address);
            }
            return (IPAddress[])v4.ToArray(typeof(IPAddress));
        }

        /// <summary>
        /// Unlike the other getters, this one has no try, so a failure reading the host name
        /// reaches the caller.
        /// </summary>
        public static string GetDeviceName()
        {
            return IPGlobalProperties.GetIPGlobalProperties().HostName;
        }

        public static bool GetEnableDHCP()
        {
            try
            {
                // Answers true as soon as any up, non-loopback interface has DHCP enabled for
                // IPv4. An exception from any interface ends the scan, and the method then answers
                // false.
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if ((ni.OperationalStatus == OperationalStatus.Up) &&
                        (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback) &&
                        ni.GetIPProperties().GetIPv4Properties().IsDhcpEnabled)
                        return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public static IPAddress[] GetDefaultIPAddresses()
        {
            return Addresses(delegate(IPInterfaceProperties p, ArrayList list)
            {
                // Every unicast address is added, IPv6 included, and Addresses drops all but the
                // IPv4 ones.
                foreach (UnicastIPAddressInformation u in p.UnicastAddresses)
                    list.Add(u.Address);
            });
        }

        public static IPAddress[] GetSubnetMask()
        {
            return Addresses(delegate(IPInterfaceProperties p, ArrayList list)
            {
                // Masks are deduplicated like addresses, so two adapters with equal masks give one
                // entry, and this array need not line up index by index with
                // GetDefaultIPAddresses.
                foreach (UnicastIPAddressInformation u in p.UnicastAddresses)
                {
                    if ((u.Address.AddressFamily == AddressFamily.InterNetwork) && (u.IPv4Mask != null))
                        list.Add(u.IPv4Mask);
                }
            });
        }

        public static IPAddress[] GetDefaultGateways()
        {
            // Gateways of every qualifying interface are merged into one list, so the result does
            // not tell which interface a gateway belongs to.
            return Addresses(delegate(IPInterfaceProperties p, ArrayList list)
            {
                foreach (GatewayIPAddressInformation g in p.GatewayAddresses)
                    list.Add(g.Address);
            });
        }

        public static IPAddress[] GetDefaultDNSs()
        {
            return Addresses(delegate(IPInterfaceProperties p, ArrayList list)
            {
                foreach (IPAddress a in p.DnsAddresses)
                    list.Add(a);
            });
        }

        public static IPAddress[] GetWINS()
        {
            return Addresses(delegate(IPInterfaceProperties p, ArrayList list)
            {
                foreach (IPAddress a in p.WinsServersAddresses)
                    list.Add(a);
            });
        }

        public static IPAddress[] GetDhcpServer()
        {
            return Addresses(delegate(IPInterfaceProperties p, ArrayList list)
            {
                foreach (IPAddress a in p.DhcpServerAddresses)
                    list.Add(a);
            });
        }

        public static void GetIpStatistics(ref _MIB_IPSTATS stats)
        {
            IPGlobalProperties g = IPGlobalProperties.GetIPGlobalProperties();
            IPGlobalStatistics s = null;
            // If the platform gives no IPv4 statistics, the method returns at once and leaves
            // every field of the caller's struct as it was passed in.
            try
            {
                s = g.GetIPv4GlobalStatistics();
            }
            catch (Exception)
            {
                return;
            }
            // MIB_IP_FORWARDING 1, MIB_IP_NOT_FORWARDING 2
            stats.dwForwarding = Value(delegate { return s.ForwardingEnabled ? 1 : 2; });
            // Each counter is read separately through Value, so one unsupported property sets only
            // its own field to 0.
            stats.dwDefaultTTL = Value(delegate { return s.DefaultTtl; });
            stats.dwInReceives = Value(delegate { return s.ReceivedPackets; });
            stats.dwInHdrErrors = Value(delegate { return s.ReceivedPacketsWithHeadersErrors; });
            stats.dwInAddrErrors = Value(delegate { return s.ReceivedPacketsWithAddressErrors; });
            stats.dwForwDatagrams = Value(delegate { return s.ReceivedPacketsForwarded; });
            stats.dwInUnknownProtos = Value(delegate { return s.ReceivedPacketsWithUnknownProtocol; });
            stats.dwInDiscards = Value(delegate { return s.ReceivedPacketsDiscarded; });
            stats.dwInDelivers = Value(delegate { return s.ReceivedPacketsDelivered; });
            stats.dwOutRequests = Value(delegate { return s.OutputPacketRequests; });
            stats.dwRoutingDiscards = Value(delegate { return s.OutputPacketRoutingDiscards; });
            stats.dwOutDiscards = Value(delegate { return s.OutputPacketsDiscarded; });
            stats.dwOutNoRoutes = Value(delegate { return s.OutputPacketsWithNoRoute; });
            stats.dwReasmTimeout = Value(delegate { return s.PacketReassemblyTimeout; });
            stats.dwReasmReqds = Value(delegate { return s.PacketReassembliesRequired; });
            stats.dwReasmOks = Value(delegate { return s.PacketsReassembled; });
            stats.dwReasmFails = Value(delegate { return s.PacketReassemblyFailures; });
            stats.dwFragOks = Value(delegate { return s.PacketsFragmented; });
            stats.dwFragFails = Value(delegate { return s.PacketFragmentFailures; });
            stats.dwNumIf = Value(delegate { return s.NumberOfInterfaces; });
            stats.dwNumAddr = Value(delegate { return s.NumberOfIPAddresses; });
            stats.dwNumRoutes = Value(delegate { return s.NumberOfRoutes; });
        }

        public static void GetTcpStatistics(ref _MIB_TCPSTATS stats)
        {
            IPGlobalProperties g = IPGlobalProperties.GetIPGlobalProperties();
            TcpStatistics s = null;
            // The same early return as in GetIpStatistics applies: without TCP statistics, the
            // caller's struct is left untouched.
            try
            {
                s = g.GetTcpIPv4Statistics();
            }
            catch (Exception)
            {
                return;
            }
            stats.dwRtoMin = Value(delegate { return s.MinimumTransmissionTimeout; });
            stats.dwRtoMax = Value(delegate { return s.MaximumTransmissionTimeout; });
            stats.dwMaxConn = Value(delegate { return s.MaximumConnections; });
            stats.dwActiveOpens = Value(delegate { return s.ConnectionsInitiated; });
            stats.dwPassiveOpens = Value(delegate { return s.ConnectionsAccepted; });
            stats.dwAttemptFails = Value(delegate { return s.FailedConnectionAttempts; });
            stats.dwEstabResets = Value(delegate { return s.ResetConnections; });
            stats.dwCurrEstab = Value(delegate { return s.CurrentConnections; });
            stats.dwInSegs = Value(delegate { return s.SegmentsReceived; });
            stats.dwOutSegs = Value(delegate { return s.SegmentsSent; });
            stats.dwRetransSegs = Value(delegate { return s.SegmentsResent; });
            stats.dwInErrs = Value(delegate { return s.ErrorsReceived; });
            stats.dwOutRsts = Value(delegate { return s.ResetsSent; });
            stats.dwNumConns = Value(delegate { return s.CumulativeConnections; });
        }

        public static void GetUdpStatistics(ref _MIB_UDPSTATS stats)
        {
            IPGlobalProperties g = IPGlobalProperties.GetIPGlobalProperties();
            UdpStatistics s = null;
            // Without UDP statistics, the caller's struct is likewise left untouched.
            try
            {
                s = g.GetUdpIPv4Statistics();
            }
            catch (Exception)
            {
                return;
            }
            stats.dwInDatagrams = Value(delegate { return s.DatagramsReceived; });
            stats.dwNoPorts = Value(delegate { return s.IncomingDatagramsDiscarded; });
            stats.dwInErrors = Value(delegate { return s.IncomingDatagramsWithErrors; });
            stats.dwOutDatagrams = Value(delegate { return s.DatagramsSent; });
            stats.dwNumAddrs = Value(delegate { return s.UdpListeners; });
        }
    }
}
