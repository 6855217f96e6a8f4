using System.Collections.Generic;
using System.Net;
using EZPrinterCE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Net Test's ICMP echo through the iphlpapi stand-in (a raw socket: the tests run as root).
    /// </summary>
    public class NetTests
    {
        [Fact]
        public void PingAndTraceRouteOfLoopbackReachIt()
        {
            uint status, roundTripTime;
            Assert.True(IcmpPing.Ping(IPAddress.Loopback, out status, out roundTripTime));
            Assert.Equal((uint)IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS, status);

            List<string> trace = IcmpPing.TraceRoute(IPAddress.Loopback);
            Assert.Single(trace);
            Assert.Contains("IP_SUCCESS", trace[0]);
            Assert.Contains("127.0.0.1", trace[0]);
        }
    }
}
