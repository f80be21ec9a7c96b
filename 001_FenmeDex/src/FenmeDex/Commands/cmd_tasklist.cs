using System.Collections.Generic;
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
                // Each argument prints the same two fixed lines, and the argument itself is not
                // used.
                foreach (var arg in args)
                {
                   StringBuilder builder = new StringBuilder();
                   builder.AppendLine("Add This Comment");
                   builder.AppendLine("Then add this comment");
                   string result = builder.ToString();
                   Terminal.WriteLine(result);
                }
            }
        }
    }
}
