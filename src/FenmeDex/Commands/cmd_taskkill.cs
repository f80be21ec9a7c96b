/*
 * Ends processes for a terminal command, chosen either by numeric ID or by image name, and reports
 * each outcome through Terminal.WriteLine, with errors in the configured error colour. The target
 * comes first and the mode switch second, so "taskkill 1234 /pid" and "taskkill notepad /im" are
 * the two-argument forms. A lone argument is taken as a PID. The argumentless Main overload only
 * prints an argument-count error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using FenmeDex.Properties;

namespace FenmeDex.Commands
{
    class cmd_taskkill
    {
        private Terminal frm = Terminal.Instance;
        public void Main(List<string> args)
        {
            // Only exactly two arguments reach the switch check below; one argument falls to the
            // PID-only branch and three or more are rejected.
            if(args.Count() > 1)
            {
                if(args.Count() < 3)
                {
                    // ToLower makes the switch case-insensitive, so "/PID" and "/Pid" both match.
                    if(args[1].ToLower() == "/pid")
                    {
                        int PID;
                        if (int.TryParse(args[0], out PID))
                        {
                            try
                            {
                                // GetProcessById throws ArgumentException when no process has that
                                // ID, and the catch turns that into the not-running message.
                                Process process = Process.GetProcessById(PID);
                                process.Kill();
                                process.Dispose();
                                // Kill does not wait for the process to exit, so this message
                                // follows the request rather than a confirmed exit.
                                Terminal.WriteLine("The process '" + args[0] + "' was killed." + Environment.NewLine + Environment.NewLine);
                            }
                            catch (ArgumentException)
                            {
                                Terminal.WriteLine("The process '" + args[0] + "' is not running." + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
                            }
                        }
                        else
                        {
                            Terminal.WriteLine("The ID '" + args[0] + "' is not a vaild PID." + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
                        }
                    }
                    else if(args[1].ToLower() == "/im")
                    {
                        try
                        {
                            // The image name is matched without the ".exe" extension. If nothing
                            // matches, the catch below reports the missing process.
                            Process[] procByimage = Process.GetProcessesByName(args[0]);
                            if (procByimage.Length == 0)
                            {
                                // An empty match goes to the same catch as a failed lookup, so
                                // "taskkill foo /im" with no foo running prints the not-running
                                // message.
                                throw new ArgumentException();
                            }
                            // Every process with that name is killed in turn, so three running
                            // instances give three killed lines, each naming the process rather
                            // than the typed argument.
                            foreach (Process p in procByimage)
                            {
                                p.Kill();
                                Terminal.WriteLine("The process '" + p.ProcessName + "' was killed." + Environment.NewLine + Environment.NewLine);
                                p.Dispose();
                            }
                        }
                        catch (ArgumentException)
                        {
                            Terminal.WriteLine("The process '" + args[0] + "' is not running." + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
                        }
                    }
                    else
                    {
                        Terminal.WriteLine("The second argument sets whether FenmeDex should search for a process id /PID or try to find the image name of the process /IM" + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
                    }
                }
                else
                {
                    Terminal.WriteLine("Maximmum amount of parseable argument exceeded." + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
                }
            }
            else
            {
                // A single argument is handled exactly as in the /pid branch, so "taskkill 1234"
                // acts like "taskkill 1234 /pid".
                int PID;
                if(int.TryParse(args[0], out PID))
                {
                    try
                    {
                        Process process = Process.GetProcessById(PID);
                        process.Kill();
                        process.Dispose();
                        Terminal.WriteLine("The process '" + args[0] + "' was killed." + Environment.NewLine + Environment.NewLine);
                    }
                    catch (ArgumentException)
                    {
                        Terminal.WriteLine("The process '" + args[0] + "' is not running." + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
                    }
                }
                else
                {
                    Terminal.WriteLine("The ID '" + args[0] + "' is not a vaild PID." + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
                }
            }
        }

        /// <summary>
        /// Takes no arguments, kills nothing and only reports an argument-count error.
        /// </summary>
        public void Main()
        {
            Terminal.WriteLine("Invaild amount of arguments." + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
        }
    }
}
