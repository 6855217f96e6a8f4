using System;
using System.Windows.Forms;


namespace Heater
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs the message loop on the MTA thread until the main form closes.
            Application.Run(new MainForm());
        }
    }
}
