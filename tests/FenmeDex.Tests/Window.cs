using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FenmeDex.Tests
{
    /// <summary>
    /// Opens the terminal as Program.Main does and types into its Window.
    /// </summary>
    static class Window
    {
        /// <summary>
        /// Run as a program, the terminal finds its Commands folder beside this one: types the
        /// line given and writes what it printed.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Console.Write(Type(Open(), args[0]));
        }

        public static RichTextBox Open()
        {
            return new frmTestLayout().GetCurrentTerminal();
        }

        // Types a line at the end of the window and presses Enter; returns what the line printed.
        public static string Type(RichTextBox window, string line)
        {
            window.AppendText(line);
            int start = window.TextLength;
            Press(window, Keys.Return);
            string printed = window.Text.Substring(start);
            window.AppendText("\n");
            return printed;
        }

        // Returns whether the window's key handler swallowed the key.
        public static bool Press(RichTextBox window, Keys key)
        {
            var e = new KeyEventArgs(key);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { e });
            return e.Handled;
        }

        // Clicks an entry of the window's Terminal menu.
        public static void ClickTerminalMenu(RichTextBox window, string text)
        {
            var menu = window.FindForm().Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Terminal");
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        // Runs act on the dialog of type T once its modal loop is idle.
        public static void WhenOpen<T>(Action<T> act) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (f != null)
                {
                    Application.Idle -= idle;
                    act(f);
                }
            };
            Application.Idle += idle;
        }

        // A child process that sleeps under the given program name.
        public static Process Sleeper(string name)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            if (!System.IO.File.Exists(path))
            {
                System.IO.File.Copy("/bin/sleep", path);
            }
            return Process.Start(path, "60");
        }
    }
}
