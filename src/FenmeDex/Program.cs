using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FenmeDex
{
    static class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // SetProcessDPIAware exists only on Windows from Vista (major version 6) onward, so it is
            // skipped on older and other systems.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // frmTestLayout derives from Terminal, so constructing it also sets Terminal.Instance
            // before the message loop starts.
            var f = new frmTestLayout();
            Application.Run(f);
        }
    }
}
