/*
 * Runs the reboot tool as a mono child process and checks what it prints. Bad arguments give the
 * usage text and no reset request. A delay argument postpones the reset request by at least that
 * many seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs reboot.exe under mono; the coredll stand-in prints the reset request instead of
    /// resetting this machine.
    /// </summary>
    public class RebootTests
    {
        const string ResetRequest = "SetSystemPowerState: state=(null) flags=0x00800000 options=0x00001000";

        static string Run(string arguments)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reboot.exe") + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process p = Process.Start(info))
            {
                // Output is read before WaitForExit so the child never stalls on a full stdout
                // pipe while the test waits for it to end.
                var output = p.StandardOutput.ReadToEndAsync();
                // A child still running after 15 seconds is killed and the test fails.
                if (!p.WaitForExit(15000))
                {
                    p.Kill();
                    Assert.Fail("reboot did not exit");
                }
                return output.Result;
            }
        }

        [Theory]
        [InlineData("/x")]
        [InlineData("/delay two")]
        [InlineData("/wait 2")]
        public void WrongArgumentsPrintUsageAndDoNotReset(string arguments)
        {
            string output = Run(arguments);
            Assert.StartsWith("Usage: reboot.exe [/delay n]", output);
            Assert.DoesNotContain("SetSystemPowerState", output);
        }

        [Fact]
        public void DelayWaitsThenRequestsTheReset()
        {
            var watch = Stopwatch.StartNew();
            // The option is given in upper case, so this test also checks that option names are
            // matched regardless of case.
            string output = Run("/DELAY 2");
            Assert.Equal(ResetRequest, output.Trim());
            // The elapsed time must cover the full two seconds of /DELAY 2 before the request is
            // printed.
            Assert.True(watch.ElapsedMilliseconds >= 2000, "reset requested after " + watch.ElapsedMilliseconds + " ms");
        }
    }
}
