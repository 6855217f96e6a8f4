/*
 * Holds a process-wide flag that Program.Main sets true at startup.
 */
namespace EZPrinterCE
{
    public static class DesignMode
    {
        public static bool IsApplicationRunning { get; set; }
    }

}
