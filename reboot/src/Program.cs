/*
 * Restarts the machine, either at once or after an optional "/delay n" wait of n seconds; any
 * other argument form prints usage instead. Main first checks the arguments into a flag and a
 * delay, then calls SetSystemPowerState, which is imported from coredll.dll, the Windows CE core
 * library.
 */
using System;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;

namespace reboot
{
    class Program
    {
        private const int POWER_FORCE = 0x00001000;
        private const int POWER_STATE_RESET = 0x00800000;
        [DllImport("coredll.dll", SetLastError = true)]
        static extern int SetSystemPowerState(string psState, int StateFlags,
                                              int Options);

        static void Main(string[] args)
        {
            // Restart happens only while this stays true; each rejected argument form sets it
            // false.
            bool valid = true;
            int delaytime = 0;

            // Only zero arguments or exactly two are accepted; a single argument, or three or
            // more, falls to default and prints usage.
            switch (args.Count())
            {
                case 0:
                    break;

                case 2:
                    // The switch name matches in any letter case; any other first argument shows
                    // usage.
                    if (!args[0].Equals("/delay", StringComparison.CurrentCultureIgnoreCase))
                    {
                        valid = false;
                    }
                    else
                    {
                        try
                        {
                            // Text that is not a whole number, or that does not fit an int, throws
                            // and is caught so usage is shown; "/delay 0" parses but skips the
                            // sleep below.
                            delaytime = int.Parse(args[1]);
                        }
                        catch
                        {
                            valid = false;
                        }
                    }
                    break;

                default:
                    valid = false;
                    break;

            }

            if (valid)
            {
                if (delaytime != 0)
                {
                    // Seconds to milliseconds, e.g. /delay 5 sleeps 5000 ms.
                    Thread.Sleep(delaytime * 1000);
                }
                // No state name is passed, so the flags alone select a forced reset, and the
                // returned value is not read.
                SetSystemPowerState(null, POWER_STATE_RESET, POWER_FORCE);
            }
            else
            {
                Console.WriteLine("Usage: " + AppDomain.CurrentDomain.FriendlyName + " [/delay n]");
                Console.WriteLine("Where n is the number of seconds to delay before rebooting the system.");
            }
        }
    }
}
