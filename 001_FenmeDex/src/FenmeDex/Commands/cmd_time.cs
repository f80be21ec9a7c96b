using System;

namespace FenmeDex.Commands
{
    class cmd_time
    {
        private Terminal frm = Terminal.Instance;
        public void Main()
        {
            // The pattern "HH:mm:ss tt" is a 24-hour clock with an AM/PM marker, so 14:05:09 shows
            // as "14:05:09 PM".
            Terminal.WriteLine(Environment.NewLine + DateTime.Now.ToString("HH:mm:ss tt") + Environment.NewLine);
        }
    }
}
