/*
 * Downloads one URL to a local file and reports progress and outcome on the console. Download
 * hooks both WebClient events before starting the asynchronous transfer. ProgressChanged records
 * the total size for the final message. DownloadCompleted prints the result and calls
 * Application.Exit, which ends the message loop that keeps the process alive in the meantime.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace NorraRex
{
    public class DownloadManager
    {
        /// <summary>
        /// Last percentage printed; because it starts at 0, a 0% report is never printed.
        /// </summary>
        int lastProcent = 0;
        long totalBytesToReceive;
        public void Download(string url, string path)
        {
            using (WebClient wc = new WebClient())

            {
                wc.DownloadFileCompleted += DownloadCompleted;
                wc.DownloadProgressChanged += ProgressChanged;

                // Only a path with an extension is accepted, e.g. "out.zip" starts the transfer
                // but "out" exits.
                if (System.IO.Path.HasExtension(path))
                {
                    Console.WriteLine("Starting download of " + url);
                    wc.DownloadFileAsync(
                    // Param1 = Link of file
                    new System.Uri(url),
                    // Param2 = Path to save
                    path
                );
                }
                else
                {
                    Console.WriteLine("Invaild extension in second argument.");
                    // No download starts, so nothing else ends the process.
                    Environment.Exit(0);
                }
            }



        }
        void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The total is kept for the completion message.
            totalBytesToReceive = e.TotalBytesToReceive;

            // Prints once per new percentage, so reports of 42, 42, 43 give two lines.
            if (lastProcent != e.ProgressPercentage)
            {
                lastProcent = e.ProgressPercentage;
                Console.WriteLine(e.ProgressPercentage + "% {0} bytes received out of: " + e.TotalBytesToReceive, e.BytesReceived);
            }
        }
        void DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                Console.WriteLine("Status: File transfer canceled.");

            }
            else if (e.Error != null)
            {
                Console.WriteLine("Status: File transfer failed: " + e.Error.Message);
            }
            else
            {
                // Stays 0 if no progress event arrived before completion.
                Console.WriteLine("Status: File transfer successful, transferred {0} bytes.", totalBytesToReceive);


            }


            Application.Exit();
        }
    }
}
