using System;
using System.Windows.Forms;

namespace QS_DMX_Color_Programming_Tool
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
            // Blocks until the main form closes. If another copy is already running, it brings
            // that window forward and returns instead.
            SingleInstance.Run(new frmMainPage());
        }
    }
}
