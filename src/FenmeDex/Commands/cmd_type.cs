using System.Collections.Generic;
using System.IO;
using System.Text;
using FenmeDex.Properties;
using System;

namespace FenmeDex.Commands
{
    class cmd_type
    {
        private Terminal frm = Terminal.Instance;
        /// <summary>
        /// Each argument is a file path, and the files are printed in the order given. A bad path
        /// prints an error line and the loop moves on to the next one.
        /// </summary>
        public void Main(List<string> args)
        {
            // For each loop
            foreach (string item in args)
                {
                    // Does the file exist?
                    if (File.Exists(item))
                    {
                        // Store Contents of the File
                        String[] Contents = File.ReadAllLines(item);
                        // Print the Location of the File
                        Terminal.WriteLine(Environment.NewLine + "Content of: " + item);
                        // Create the result builder
                        StringBuilder builder = new StringBuilder();
                        // For each content in the loop
                        foreach (var cont in Contents)
                        {
                            // Take all the data
                            builder.AppendLine(cont);
                        }
                            // Adds a blank line after the file, so several printed files are kept
                            // apart. An empty file prints only this blank line under its header.
                            builder.AppendLine(string.Empty);
                        // Create a new data for data
                        string result = builder.ToString();
                        // Print the data
                        Terminal.WriteLine(result);
                    }
                    // If the file is not found then
                    else
                    {
                        // Output an error
                        Terminal.WriteLine("Invaild file: " + item + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
                    }
                }
            }
        

        /// <summary>
        /// Called when no file path is given.
        /// </summary>
        public void Main()
        {
            Terminal.WriteLine("Invaild amount of arguments." + Environment.NewLine, Settings.Default.Terminal_ErrorForeColor);
        }
    }
}
