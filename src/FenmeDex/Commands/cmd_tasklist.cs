using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace FenmeDex.Commands
{
    class cmd_tasklist
    {
        private Terminal frm = Terminal.Instance;
        public void Main(List<string> args)
        {
            // The output is only written when at least one argument is given.
            if(args.ElementAtOrDefault(0) != null)
            {
                // Each argument is an image name, as taskkill /IM takes it; its running processes
                // are printed with their IDs, one per line.
                foreach (var arg in args)
                {
                   StringBuilder builder = new StringBuilder();
                   foreach (Process p in Process.GetProcessesByName(arg))
                   {
                       builder.AppendLine(p.ProcessName + " " + p.Id);
                       p.Dispose();
                   }
                   string result = builder.ToString();
                   Terminal.WriteLine(result);
                }
            }
        }
    }
}
