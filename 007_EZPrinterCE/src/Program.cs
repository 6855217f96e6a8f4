/*
 * Application entry point that prepares global settings before creating any form.
 */
using System;
using System.Windows.Forms;

namespace EZPrinterCE
{
    static class Program
    {
        private static string s_serviceDiagArg = "";
        public static string ServiceDiagArg { get { return s_serviceDiagArg; } }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // These steps run before any form is built, so every string lookup uses the manager
            // chosen here.
            DesignMode.IsApplicationRunning = true;
            Manufacturer.setFromRegistry();
            brasatecResources.setManager();

            if (args.Length > 0)
            {
                // Only the first command-line argument is kept. Further arguments are ignored.
                s_serviceDiagArg = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Kept in a static field on the main container so that class can reach the splash
            // screen.
            EZPGUI_MDIContainer.g_SplashScreenForm = new SplashScreen_Form();
            EZPGUI_MDIContainer.g_SplashScreenForm.ShowSplash();

            // Blocks until the main window closes.
            Application.Run(new EZPGUI_MDIContainer());
        }
    }
}
