/*
 * Runs a one-shot network diagnosis and writes a text report to the storage card, or to the hard
 * disk if that fails. Test() clears the previous results, asks Iphlpapi for the local addresses,
 * gateways, DNS, WINS and DHCP servers, and pings each one. It then resolves a fixed server host,
 * pings and traces a route to it, and fetches a page over HTTP. The public properties expose the
 * lists and flags that Test() fills, so they only hold results after a call.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace EZPrinterCE
{
	public class NetTest
	{
		/// <summary>
		/// Report paths, tried in this order; FileMode.Create overwrites an earlier report.
		/// </summary>
		public const string NetTestResultsFileNameStorageCard = @"\Storage Card\NetworkTestResults.txt";
		public const string NetTestResultsFileNameHardDrive = @"\Hard Disk\NetworkTestResults.txt";
		/// <summary>
		/// Server checked for reachability; the literal IP is used when DNS cannot resolve the
		/// name.
		/// </summary>
		public const string ServerHost = @"status.printer-service.example";
		public const string ServerHostIP = @"203.0.113.10";

		/// <summary>
		/// One probed address. m_status holds the raw echo status, which is cast to
		/// IcmpPing.ICMP_ECHO_REPLY.Statuses when reported, and m_roundTripTimeMS is printed with
		/// an "ms" suffix.
		/// </summary>
		public struct DataPingable
		{
			public IPAddress  m_device;
			public uint       m_status;
			public uint       m_roundTripTimeMS;
		};

		private bool m_dhcpEnable = false;
		/// <summary>
		/// Holds the verdict of the last check that produced one: the ping result, replaced by the
		/// HTTP result when a response arrives.
		/// </summary>
		private bool m_zalbefenReachable = false;
		/// <summary>
		/// Record the ICMP and HTTP outcomes separately; they appear only in the report.
		/// </summary>
		private bool m_zalbefenReachableIcmp;
		private bool m_zalbefenReachableHttp;
		/// <summary>
		/// Set true when a lookup of ServerHost returns a host entry.
		/// </summary>
		private bool m_dnsOk = false;

		/// <summary>
		/// Each list is refilled by Test(), and an address is added only when IcmpPing.Ping returns
		/// true.
		/// </summary>
		private List<DataPingable> m_ipAddress   = new List<DataPingable>();
		private List<DataPingable> m_gateway     = new List<DataPingable>();
		private List<DataPingable> m_dns         = new List<DataPingable>();
		private List<DataPingable> m_wins        = new List<DataPingable>();
		private List<DataPingable> m_dhcpServer  = new List<DataPingable>();
		private List<IPAddress>    m_subnetMask  = new List<IPAddress>();
		private List<string>       m_traceRoute  = new List<string>();

		/// <summary>
		/// The getters return the lists themselves, not copies, so a caller's reference sees the
		/// next Test() clear and refill them.
		/// </summary>
		public List<DataPingable> IpAddress
		{
			get
			{
				return m_ipAddress;
			}
		}

		public List<DataPingable> Gateway
		{
			get
			{
				return m_gateway;
			}
		}

		public List<DataPingable> DNS
		{
			get
			{
				return m_dns;
			}
		}

		public List<DataPingable> WINS
		{
			get
			{
				return m_wins;
			}
		}

		public List<DataPingable> DhcpServer
		{
			get
			{
				return m_dhcpServer;
			}
		}

		public List<IPAddress> SubnetMask
		{
			get
			{
				return m_subnetMask;
			}
		}

		public List<string> TraceRoute
		{
			get
			{
				return m_traceRoute;
			}
		}

		public bool DhcpEnable
		{
			get
			{
				return m_dhcpEnable;
			}
		}

		public bool ZalbefenReachable
		{
			get
			{
				return m_zalbefenReachable;
			}
		}

		public bool DNS_OK
		{
			get
			{
				return m_dnsOk;
			}
		}

		/// <summary>
		/// Returns true when the server answered the HTTP request with 200 OK or, if no HTTP
		/// response came, when the echo status was IP_SUCCESS; every other path returns false. If
		/// neither report file opens, report writing is skipped but the tests still run.
		/// </summary>
		public bool Test()
		{
			bool bOk = false;
			// Holds the last step reached; every logged exception prints it, so the report shows
			// where a failure occurred.
			int debug = 0;
			StreamWriter sw = null;

			try
			{
				// Any exception opening the storage card file falls back to the hard disk path; if
				// that fails too, sw stays null and no report is written.
				sw = new StreamWriter(new FileStream(NetTestResultsFileNameStorageCard, FileMode.Create, FileAccess.Write));
			}
			catch (Exception)
			{
				if (sw == null)
				{
					try
					{
						sw = new StreamWriter(new FileStream(NetTestResultsFileNameHardDrive, FileMode.Create, FileAccess.Write));
					}
					catch (Exception)
					{
						sw = null;
					}
				}
			}

			try
			{
				if (sw != null)
				{
					sw.WriteLine("Net Test");
					sw.WriteLine(string.Format("device: {0}  {1} {2}",
						Iphlpapi.GetDeviceName(),
						DateTime.Now.ToLongDateString(),
						DateTime.Now.ToLongTimeString()));
				}

				// Clears the previous run's state before anything is collected, so an early
				// exception leaves empty lists and false flags.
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
				m_dnsOk = false;

				// Steps 1 to 8 cover the Iphlpapi queries, and an exception there is logged by the
				// outer catch as Exception2.
				debug = 1;

				IPAddress[] ipAddresses = Iphlpapi.GetDefaultIPAddresses();
				if (ipAddresses != null)
				{
					foreach (IPAddress ipAddr in ipAddresses)
					{
						if (ipAddr != null)
						{
							DataPingable dp = new DataPingable();

							dp.m_device = ipAddr;
							// Ping returns status and round-trip time through out parameters; an
							// address whose Ping call returns false is dropped from the list
							// rather than reported.
							if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
							{
								m_ipAddress.Add(dp);
							}
						}
					}
				}

				debug = 2;

				ipAddresses = Iphlpapi.GetDefaultGateways();
				if (ipAddresses != null)
				{
					foreach (IPAddress ipAddr in ipAddresses)
					{
						if (ipAddr != null)
						{
							DataPingable dp = new DataPingable();

							dp.m_device = ipAddr;
							if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
							{
								m_gateway.Add(dp);
							}
						}
					}
				}

				debug = 3;

				ipAddresses = Iphlpapi.GetDefaultDNSs();
				if (ipAddresses != null)
				{
					foreach (IPAddress ipAddr in ipAddresses)
					{
						if (ipAddr != null)
						{
							DataPingable dp = new DataPingable();

							dp.m_device = ipAddr;
							if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
							{
								m_dns.Add(dp);
							}
						}
					}
				}

				debug = 4;

				ipAddresses = Iphlpapi.GetWINS();
				if (ipAddresses != null)
				{
					foreach (IPAddress ipAddr in ipAddresses)
					{
						if (ipAddr != null)
						{
							DataPingable dp = new DataPingable();

							dp.m_device = ipAddr;
							if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
							{
								m_wins.Add(dp);
							}
						}
					}
				}

				debug = 5;

				ipAddresses = Iphlpapi.GetDhcpServer();
				if (ipAddresses != null)
				{
					foreach (IPAddress ipAddr in ipAddresses)
					{
						if (ipAddr != null)
						{
							DataPingable dp = new DataPingable();

							dp.m_device = ipAddr;
							if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
							{
								m_dhcpServer.Add(dp);
							}
						}
					}
				}

				debug = 6;

				// Subnet masks are stored without pinging.
				ipAddresses = Iphlpapi.GetSubnetMask();
				if (ipAddresses != null)
				{
					foreach (IPAddress ipAddr in ipAddresses)
					{
						if (ipAddr != null)
						{
							m_subnetMask.Add(ipAddr);
						}
					}
				}

				debug = 7;

				m_dhcpEnable = Iphlpapi.GetEnableDHCP();

				debug = 8;

				string host = ServerHost;
				// The body runs exactly once and serves as a block whose exceptions are logged as
				// Exception1.
				do
				{
					IPHostEntry hostAddresses;

					// A successful lookup sets m_dnsOk; an exception from the lookup is swallowed
					// and leaves it false.
					try
					{
						debug = 9;

						// If we can get the host address's information, DNS is working!
						hostAddresses = Dns.GetHostEntry(host);
						if (hostAddresses != null)
						{
							m_dnsOk = true;
						}

						debug = 10;
					}
					catch (Exception)
					{
					}

					if (!m_dnsOk)
					{
						debug = 11;

						// Without DNS, the later ping, trace and HTTP request all target the
						// literal IP.
						host = ServerHostIP;

						debug = 12;
					}

					debug = 13;

					DataPingable dp = new DataPingable();
					IPAddress    ipAddress = null;

					debug = 14;

					try
					{
						debug = 15;

						// Only the first IPv4 address is used. If there is none, ipAddress stays
						// null, the ping is skipped and TraceRoute receives null. The fallback IP is
						// parsed, as a lookup of it would be a reverse lookup that fails without DNS.
						if (m_dnsOk)
						{
							// A second lookup of the same name supplies the address list.
							hostAddresses = Dns.GetHostEntry(host);
						}
						else
						{
							hostAddresses = null;
							ipAddress = IPAddress.Parse(host);
						}
						if (hostAddresses != null)
						{
							debug = 16;

							foreach (IPAddress hostAddress in hostAddresses.AddressList)
							{
								debug = 17;

								if (hostAddress.AddressFamily == AddressFamily.InterNetwork)
								{
									debug = 18;

									ipAddress = hostAddress;
									break;
								}
							}
						}

						debug = 19;

						// With no IPv4 address no ping runs, and ZalbefenReachable stays false
						// unless the HTTP check sets it.
						if (ipAddress != null)
						{
							debug = 20;

							dp.m_device = ipAddress;
							if (IcmpPing.Ping(dp.m_device, out dp.m_status, out dp.m_roundTripTimeMS))
							{
								debug = 21;

								IcmpPing.ICMP_ECHO_REPLY.Statuses status =
									(IcmpPing.ICMP_ECHO_REPLY.Statuses)dp.m_status;
								// Any echo status other than IP_SUCCESS sets the flag false, even
								// though Ping returned true.
								m_zalbefenReachable = (status == IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS);

								// ICMP Success means formal success!
								m_zalbefenReachableIcmp = m_zalbefenReachable;
								bOk = m_zalbefenReachable;
							}
						}

						// Always run trace.
						List<string> traceRoute = IcmpPing.TraceRoute(ipAddress);
						if (traceRoute != null)
						{
							debug = 22;

							foreach (string trace in traceRoute)
							{
								debug = 23;

								m_traceRoute.Add(trace);
							}
						}

						debug = 24;						

						// Must do a second validation check because server may not respond to ping!
						HttpWebResponse httpResponse = null;
						HttpWebRequest httpRequest = null;
						// The host part is the server name when DNS worked and the literal IP
						// otherwise.
						Uri uri = new Uri(string.Format("http://{0}/remote",
							host));
						httpRequest = (HttpWebRequest)WebRequest.Create(uri);
						httpRequest.KeepAlive = false; // for Compact Framework

						debug = 25;						

						try
						{
							// HttpWebRequest throws WebException for error status codes and
							// connection failures; those cases leave httpResponse null and keep
							// the ICMP verdict.
							httpResponse = (HttpWebResponse)httpRequest.GetResponse();
						}
						catch (Exception ex)
						{
							// Catch, but otherwise do not handle!
							if (sw != null)
							{
								sw.WriteLine(string.Format("Exception httpRequest.GetResponse(): \"{0}\" debug:{1}",
									ex.Message,
									debug.ToString()));
							}
						}

						debug = 26;						

						if (httpResponse != null)
						{
							debug = 27;

							// A response replaces the ICMP verdict, so a server that replies
							// without 200 OK turns bOk false even after a good ping.
							debug = 28;

							// Must at least return: HTTP/1.0 200 OK
							m_zalbefenReachable = (httpResponse.StatusCode == HttpStatusCode.OK);

							// Closing the response releases its connection.
							httpResponse.Close();
							httpResponse = null;

							// HTTP Success means formal success!
							m_zalbefenReachableHttp = m_zalbefenReachable;
							bOk = m_zalbefenReachable;
						}

						debug = 29;

						if (sw != null)
						{
							if (IpAddress != null && IpAddress.Count > 0)
							{
								sw.WriteLine();
								sw.WriteLine("IP Address");
								foreach (DataPingable dpAddress in IpAddress)
								{
									if (dpAddress.m_device != null)
									{
										IcmpPing.ICMP_ECHO_REPLY.Statuses status =
											(IcmpPing.ICMP_ECHO_REPLY.Statuses)dpAddress.m_status;
										sw.WriteLine(string.Format("{0} {1}ms {2}",
											dpAddress.m_device.ToString(),
											dpAddress.m_roundTripTimeMS,
											(IsValidAddress(dpAddress.m_device) ? status.ToString() : "<---------- INVALID IP ADDRESS!")));
									}
								}
							}

							if (Gateway != null && Gateway.Count > 0)
							{
								sw.WriteLine();
								sw.WriteLine("Gateway");
								foreach (DataPingable dpGateway in Gateway)
								{
									if (dpGateway.m_device != null)
									{
										IcmpPing.ICMP_ECHO_REPLY.Statuses status =
											(IcmpPing.ICMP_ECHO_REPLY.Statuses)dpGateway.m_status;
										sw.WriteLine(string.Format("{0} {1}ms {2}",
											dpGateway.m_device.ToString(),
											dpGateway.m_roundTripTimeMS,
											(IsValidAddress(dpGateway.m_device) ? status.ToString() : "<---------- INVALID IP ADDRESS!")));
									}
								}
							}

							if (DNS != null && DNS.Count > 0)
							{
								sw.WriteLine();
								sw.WriteLine("DNS");
								foreach (DataPingable dpDns in DNS)
								{
									if (dpDns.m_device != null)
									{
										IcmpPing.ICMP_ECHO_REPLY.Statuses status =
											(IcmpPing.ICMP_ECHO_REPLY.Statuses)dpDns.m_status;
										sw.WriteLine(string.Format("{0} {1}ms {2}",
											dpDns.m_device.ToString(),
											dpDns.m_roundTripTimeMS,
											(IsValidAddress(dpDns.m_device) ? status.ToString() : "<---------- INVALID IP ADDRESS!")));
									}
								}
							}

							if (WINS != null && WINS.Count > 0)
							{
								sw.WriteLine();
								sw.WriteLine("WINS");
								foreach (DataPingable dpWins in WINS)
								{
									if (dpWins.m_device != null)
									{
										IcmpPing.ICMP_ECHO_REPLY.Statuses status =
											(IcmpPing.ICMP_ECHO_REPLY.Statuses)dpWins.m_status;
										sw.WriteLine(string.Format("{0} {1}ms {2}",
											dpWins.m_device.ToString(),
											dpWins.m_roundTripTimeMS,
											(IsValidAddress(dpWins.m_device) ? status.ToString() : "<---------- INVALID IP ADDRESS!")));
									}
								}
							}

							if (DhcpServer != null && DhcpServer.Count > 0)
							{
								sw.WriteLine();
								sw.WriteLine("DhcpServer");
								foreach (DataPingable dpDhcpServer in DhcpServer)
								{
									if (dpDhcpServer.m_device != null)
									{
										IcmpPing.ICMP_ECHO_REPLY.Statuses status =
											(IcmpPing.ICMP_ECHO_REPLY.Statuses)dpDhcpServer.m_status;
										sw.WriteLine(string.Format("{0} {1}ms {2}",
											dpDhcpServer.m_device.ToString(),
											dpDhcpServer.m_roundTripTimeMS,
											(IsValidAddress(dpDhcpServer.m_device) ? status.ToString() : "<---------- INVALID IP ADDRESS!")));
									}
								}
							}

							if (SubnetMask != null && SubnetMask.Count > 0)
							{
								sw.WriteLine();
								sw.WriteLine("SubnetMask");
								foreach (IPAddress address in SubnetMask)
								{
									if (address != null)
									{
										sw.WriteLine(string.Format("{0} {1}",
											address.ToString(),
											(IsValidSubnetMask(address) ? "" : "<---------- INVALID SUBNET MASK!")));
									}
								}
							}

							// Trace lines are written as returned, with null entries skipped.
							if (TraceRoute != null && TraceRoute.Count > 0)
							{
								sw.WriteLine();
								sw.WriteLine("TraceRoute");
								foreach (string trace in TraceRoute)
								{
									if (trace != null)
									{
										sw.WriteLine(trace);
									}
								}
							}

							// The summary flags follow; the Icmp and Http lines show which check
							// set ZalbefenReachable.
							sw.WriteLine();
							sw.WriteLine("DhcpEnable: " + DhcpEnable.ToString());

							sw.WriteLine();
							sw.WriteLine("ZalbefenReachable: " + ZalbefenReachable.ToString());

							sw.WriteLine();
							sw.WriteLine("ZalbefenReachableIcmp: " + m_zalbefenReachableIcmp.ToString());

							sw.WriteLine();
							sw.WriteLine("ZalbefenReachableHttp: " + m_zalbefenReachableHttp.ToString());

							sw.WriteLine();
							sw.WriteLine("DNS_OK: " + DNS_OK.ToString());

							sw.WriteLine();
							sw.WriteLine("IP Stats");
							// Stack-wide IP, TCP and UDP counters are copied into the report field
							// by field.
							Iphlpapi._MIB_IPSTATS ipStats = new Iphlpapi._MIB_IPSTATS();
							Iphlpapi.GetIpStatistics(ref ipStats);
							sw.WriteLine("Forwarding: " + ipStats.dwForwarding);
							sw.WriteLine("DefaultTTL: " + ipStats.dwDefaultTTL);
							sw.WriteLine("InReceives: " + ipStats.dwInReceives);
							sw.WriteLine("InHdrErrors: " + ipStats.dwInHdrErrors);
							sw.WriteLine("InAddrErrors: " + ipStats.dwInAddrErrors);
							sw.WriteLine("ForwDatagrams: " + ipStats.dwForwDatagrams);
							sw.WriteLine("InUnknownProtos: " + ipStats.dwInUnknownProtos);
							sw.WriteLine("InDiscards: " + ipStats.dwInDiscards);
							sw.WriteLine("InDelivers: " + ipStats.dwInDelivers);
							sw.WriteLine("OutRequests: " + ipStats.dwOutRequests);
							sw.WriteLine("RoutingDiscards: " + ipStats.dwRoutingDiscards);
							sw.WriteLine("OutDiscards: " + ipStats.dwOutDiscards);
							sw.WriteLine("OutNoRoutes: " + ipStats.dwOutNoRoutes);
							sw.WriteLine("ReasmTimeout: " + ipStats.dwReasmTimeout);
							sw.WriteLine("ReasmReqds: " + ipStats.dwReasmReqds);
							sw.WriteLine("ReasmOks: " + ipStats.dwReasmOks);
							sw.WriteLine("ReasmFails: " + ipStats.dwReasmFails);
							sw.WriteLine("FragOks: " + ipStats.dwFragOks);
							sw.WriteLine("FragFails: " + ipStats.dwFragFails);
							sw.WriteLine("FragCreate: " + ipStats.dwFragCreates);
							sw.WriteLine("NumIf: " + ipStats.dwNumIf);
							sw.WriteLine("NumAddr: " + ipStats.dwNumAddr);
							sw.WriteLine("NumRoutes: " + ipStats.dwNumRoutes);

							sw.WriteLine();
							sw.WriteLine("TCP Stats");
							Iphlpapi._MIB_TCPSTATS tcpStats = new Iphlpapi._MIB_TCPSTATS();
							Iphlpapi.GetTcpStatistics(ref tcpStats);
							sw.WriteLine("RtoAlgorithm: " + tcpStats.dwRtoAlgorithm);
							sw.WriteLine("RtoMin: " + tcpStats.dwRtoMin);
							sw.WriteLine("RtoMax: " + tcpStats.dwRtoMax);
							sw.WriteLine("MaxConn: " + tcpStats.dwMaxConn);
							sw.WriteLine("ActiveOpens: " + tcpStats.dwActiveOpens);
							sw.WriteLine("PassiveOpens: " + tcpStats.dwPassiveOpens);
							sw.WriteLine("AttemptFails: " + tcpStats.dwAttemptFails);
							sw.WriteLine("EstabResets: " + tcpStats.dwEstabResets);
							sw.WriteLine("CurrEstab: " + tcpStats.dwCurrEstab);
							sw.WriteLine("InSegs: " + tcpStats.dwInSegs);
							sw.WriteLine("OutSegs: " + tcpStats.dwOutSegs);
							sw.WriteLine("RetransSegs: " + tcpStats.dwRetransSegs);
							sw.WriteLine("InErrs: " + tcpStats.dwInErrs);
							sw.WriteLine("OutRsts: " + tcpStats.dwOutRsts);
							sw.WriteLine("NumConns: " + tcpStats.dwNumConns);

							sw.WriteLine();
							sw.WriteLine("UDP Stats");
							Iphlpapi._MIB_UDPSTATS udpStats = new Iphlpapi._MIB_UDPSTATS();
							Iphlpapi.GetUdpStatistics(ref udpStats);
							sw.WriteLine("InDatagrams: " + udpStats.dwInDatagrams);
							sw.WriteLine("NoPorts: " + udpStats.dwNoPorts);
							sw.WriteLine("InErrors: " + udpStats.dwInErrors);
							sw.WriteLine("OutDatagrams: " + udpStats.dwOutDatagrams);
							sw.WriteLine("NumAddrs: " + udpStats.dwNumAddrs);
						}
					}
					catch (Exception ex)
					{
						// Any failure from step 9 onward lands here; the rest of the report is
						// skipped, but the file is still closed below.
						if (sw != null)
						{
							sw.WriteLine(string.Format("Exception1: \"{0}\" debug:{1}",
								ex.Message,
								debug.ToString()));
						}
					}
				}
				while (false); // do once!
			}
			catch (Exception ex)
			{
				if (sw != null)
				{
					sw.WriteLine(string.Format("Exception2: \"{0}\" debug:{1}",
						ex.Message,
						debug.ToString()));
				}
			}
			finally
			{
				// Closing flushes the report on every path, including after a caught exception.
				if (sw != null)
				{
					sw.Close();
				}
			}

			// Report writing and the statistics steps never set bOk, so a failure there keeps the
			// verdict already reached.
			return bOk;
		}

		// 0.0.0.0 is invalid
		private bool IsValidAddress(IPAddress address)
		{
			bool bValid = true;

			IPAddress invalid = new IPAddress(0);
			if (invalid.Equals(address))
			{
				bValid = false;
			}

			return bValid;
		}

		// 0.0.0.0 is invalid
		private bool IsValidSubnetMask(IPAddress address)
		{
			bool bValid = true;

			IPAddress invalid = new IPAddress(0);
			if (invalid.Equals(address))
			{
				bValid = false;
			}

			return bValid;
		}

	}
}
