/*
 * Wraps the iphlpapi ICMP echo functions through P/Invoke for reachability and route checks. Ping
 * sends one echo with TTL 255 and a one-character payload, waits up to 1000 ms, and reports the
 * reply status and round-trip time. TraceRoute sends echoes with TTL rising from 1 until a send
 * fails or a reply reports IP_SUCCESS, and produces one text line per hop. Both open an ICMP
 * handle with IcmpCreateFile, pass the destination as a uint whose bytes are in network order, and
 * close the handle once the echoes have been sent. Exceptions are swallowed, so failures show up
 * only as a false result or a shorter list.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace EZPrinterCE
{
    public class IcmpPing
    {
        /// <summary>
        /// Sequential layout keeps the field order and sizes matching the native option block that
        /// IcmpSendEcho reads and fills in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ICMP_OPTIONS
        {
            public enum Options
            {
                IP_OPT_EOL          =   0,          // End of list option
                IP_OPT_NOP          =   1,          // No operation
                IP_OPT_SECURITY     =   0x82,       // Security option
                IP_OPT_LSRR         =   0x83,       // Loose source route
                IP_OPT_SSRR         =   0x89,       // Strict source route
                IP_OPT_RR           =   0x07,       // Record route
                IP_OPT_TS           =   0x44,       // Timestamp
                IP_OPT_SID          =   0x88        // Stream ID (obsolete)
            };

            public byte Ttl;        // Time To Live (used for traceroute)
            public byte Tos;        // Type Of Service (usually 0)
            public byte Flags;      // IP header flags (usually 0)
            public byte OptionsSize;    // Size of options data (usually 0, max 40)
            /// <summary>
            /// Left as IntPtr.Zero by the callers here, together with OptionsSize 0, so no IP
            /// options are sent.
            /// </summary>
            public IntPtr OptionsData;  // Options data buffer
        }

        [StructLayout(LayoutKind.Sequential)]

        public struct ICMP_ECHO_REPLY
        {
            /// <summary>
            /// These status codes are read from the Status field of a reply; TraceRoute prints
            /// their names.
            /// </summary>
            public enum Statuses
            {
                IP_SUCCESS                  =   0,
                IP_BUF_TOO_SMALL            =   11001,
                IP_DEST_NET_UNREACHABLE     =   11002,
                IP_DEST_HOST_UNREACHABLE    =   11003,
                IP_DEST_PROT_UNREACHABLE    =   11004,
                IP_DEST_PORT_UNREACHABLE    =   11005,
                IP_NO_RESOURCES             =   11006,
                IP_BAD_OPTION               =   11007,
                IP_HW_ERROR                 =   11008,
                IP_PACKET_TOO_BIG           =   11009,
                IP_REQ_TIMED_OUT            =   11010,
                IP_BAD_REQ                  =   11011,
                IP_BAD_ROUTE                =   11012,
                IP_TTL_EXPIRED_TRANSIT      =   11013,
                IP_TTL_EXPIRED_REASSEM      =   11014,
                IP_PARAM_PROBLEM            =   11015,
                IP_SOURCE_QUENCH            =   11016,
                IP_OPTION_TOO_BIG           =   11017,
                IP_BAD_DESTINATION          =   11018,
                IP_GENERAL_FAILURE          =   11050
            };

            public uint Address;            // replying IP address
            public uint Status;             // reply IP_STATUS
            public uint RoundTripTime;      // RTT in milliseconds
            public ushort DataSize;         // reply data size
            public ushort Reserved;         // reserved for system use
            public IntPtr DataPtr;          // pointer to the reply data
            public ICMP_OPTIONS Options;    // reply options
            /// <summary>
            /// The fixed 512-character inline field makes Marshal.SizeOf include a data area, so
            /// the size passed to IcmpSendEcho covers the reply header plus that buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string Data;             // reply data
        }

		
        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern IntPtr IcmpCreateFile();

        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern bool IcmpCloseHandle(IntPtr handle);

        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern uint IcmpSendEcho(
                IntPtr icmpHandle,                  // handle obtained by IcmpCreateFile()
                uint destinationAddress,            // destination IP address (in network order)
                string requestData,                 // pointer to buffer to send
                ushort requestSize,                 // size of buffer, in bytes
                ref ICMP_OPTIONS requestOptions,    // request options (can be empty)
                ref ICMP_ECHO_REPLY replyBuffer,    // reply buffer
                uint replySize,                     // reply buffer size, in bytes
                uint timeout
            );


        public static bool Ping(IPAddress ip, out uint status, out uint RoundTripTime)
        {
            // The out parameters are cleared first, so callers see zeros if an exception occurs
            // before they are set.
            uint result     = status            = RoundTripTime     = 0;
			
            bool resultOk   = false;

            try
            {
                IntPtr handle   = IcmpCreateFile();
                // IcmpCreateFile reports failure as INVALID_HANDLE_VALUE (-1), and the Win32 error
                // is then reported through status.
                if( handle != (IntPtr)(-1) )
                {
                    ICMP_OPTIONS requestOptions = new ICMP_OPTIONS();
                    requestOptions.Ttl          = 255;

                    ICMP_ECHO_REPLY replyBuffer = new ICMP_ECHO_REPLY();

                    const string requestData    = "x";
                    // This size is passed as replySize so the native call knows how much of
                    // replyBuffer it may write.
                    int replySize               = Marshal.SizeOf(replyBuffer);

                    // BitConverter reads the address bytes in machine order, so the resulting uint
                    // keeps the bytes in their network order in memory, as IcmpSendEcho expects.
                    result = IcmpSendEcho( handle, BitConverter.ToUInt32( ip.GetAddressBytes(), 0 ), requestData, (ushort)requestData.Length, ref requestOptions, ref replyBuffer, (uint)replySize, 1000 );
                    // IcmpSendEcho returns the number of replies stored, and 0 means none. A true
                    // result only says a reply arrived; the caller still checks status against
                    // IP_SUCCESS.
                    if( result != 0 )
                    {
                        status          = replyBuffer.Status;
                        RoundTripTime   = replyBuffer.RoundTripTime;
                        resultOk        = true;
                    }
                    else
                    {
                        // With no reply, status carries the Win32 error code instead of a reply
                        // status.
                        status          = (uint)Marshal.GetLastWin32Error();
                    }

                    IcmpCloseHandle(handle);
                }
                else
                {
                    status          = (uint)Marshal.GetLastWin32Error();
                }
            }
            catch
            {
            }
            return resultOk;
        }

        public static List<string> TraceRoute( IPAddress ip )
        {
            List<string> formattedResults   = new List<string>();

            try
            {
                IntPtr handle                   = IcmpCreateFile();
                if( handle != (IntPtr)(-1) )
                {
                    // Each pass raises the TTL by one, so the router where the packet expires
                    // answers for that hop. A send that returns no reply ends the trace.
                    for( int ttl = 1; ttl <= 255; ttl++ )
                    {
                        ICMP_OPTIONS    options = new ICMP_OPTIONS();
                        options.Ttl             = (byte)ttl;
                        ICMP_ECHO_REPLY reply   = new ICMP_ECHO_REPLY();
                        const string    requestData = "x";
                        int sizeReply       = Marshal.SizeOf( reply );
                        if( IcmpSendEcho( handle, BitConverter.ToUInt32( ip.GetAddressBytes(), 0 ), requestData, (ushort)requestData.Length, ref options, ref reply, (uint)sizeReply, 1000 ) == 0 )
                        {
                            break;
                        }

                        int hostOrderAddress    = IPAddress.NetworkToHostOrder( (int)reply.Address );
                        byte[] addressBytes     = new byte[ 4 ];
                        addressBytes[ 0 ]       = (byte)(hostOrderAddress >> 24);
                        addressBytes[ 1 ]       = (byte)(hostOrderAddress >> 16);
                        addressBytes[ 2 ]       = (byte)(hostOrderAddress >> 8);
                        addressBytes[ 3 ]       = (byte)hostOrderAddress;
                        IPAddress address       = new IPAddress( addressBytes );
                        string          result      = address.ToString();
                        try
                        {
                            // If the reverse DNS lookup fails, the bare dotted address is kept.
                            IPHostEntry hostInfo    = Dns.GetHostEntry( address );
                            result                  = hostInfo.HostName + "  [" + result + "]";
                        }
                        catch( Exception )
                        {
                        }

                        ICMP_ECHO_REPLY.Statuses   statusReply = (ICMP_ECHO_REPLY.Statuses)reply.Status;

                        // Formats each hop line. For TTL 3, 12 ms and an expired-in-transit status
                        // this gives "   3  12ms   IP_TTL_EXPIRED_TRANSIT   name  [address]".
                        formattedResults.Add( String.Format("{0,4}{1,4}ms   {2}   {3}", options.Ttl.ToString(), reply.RoundTripTime.ToString(), statusReply.ToString(), result.Trim() ) );

                        // A success reply means the destination itself answered, so the trace
                        // stops after recording it.
                        if( statusReply == ICMP_ECHO_REPLY.Statuses.IP_SUCCESS )
                        {
                            break;
                        }
                    }

                    IcmpCloseHandle( handle );
                }
            }
            catch( Exception )
            {
            }

            // The list is empty if the handle could not be opened or the first send got no reply.
            return formattedResults;
        }
    }	// class IcmpPing
}	// namespace EZPrinterCE
