using System;

namespace FenmeDex.Commands
{
    class cmd_time
    {
        private Terminal frm = Terminal.Instance;
        public void Main()
        {
            // The pattern "hh:mm:ss tt" is a 12-hour clock with an AM/PM marker, so 14:05:09 shows
            // as "02:05:09 PM".
            Terminal.WriteLine(Environment.NewLine + DateTime.Now.ToString("hh:mm:ss tt") + Environment.NewLine);
        }
    }
}
