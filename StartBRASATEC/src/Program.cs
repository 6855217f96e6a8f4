using System;
using System.Windows.Forms;

namespace StartBRASATEC
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks running the message loop until this form closes, then Main returns.
            Application.Run(new StartBRASATEC());
        }
    }
}
