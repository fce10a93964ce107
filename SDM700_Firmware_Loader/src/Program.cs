/*
 * Starts the application: turns on visual styles and default text rendering, then runs the
 * firmware loader form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SDM700_Firmware_Loader
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
