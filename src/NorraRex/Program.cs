/*
 * Starts the download from two command-line arguments, the URL and then the save path, then runs
 * the form, whose message loop lasts until DownloadCompleted calls Application.Exit.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace NorraRex
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Any other argument count prints a message and returns without downloading.
            if (args.Count() == 2)
            {
                DownloadManager dM = new DownloadManager();
                dM.Download(args[0], args[1]);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
            else
            {
                Console.WriteLine("Invaild amount of arguments.");
            }
        }
    }
}
