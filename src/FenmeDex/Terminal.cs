/*
 * A Windows Forms base class for a terminal window. A subclass hands it a RichTextBox, whose key
 * presses it then handles, and static Write, WriteLine and Print calls from anywhere style and
 * append text to that box through the shared Instance. On Return the last line is parsed into a
 * command and arguments. The command is first looked up as a class in this assembly and run
 * through a dynamic Main call; if that binding fails, it is run as a program from a Commands
 * folder beside the executable, with its output written back into the box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using AutocompleteMenuNS;

namespace FenmeDex
{
    public class Terminal : Form
    {
        /// <summary>
        /// Set by the most recently constructed Terminal; every static write method goes through
        /// it, so those calls need a constructed form whose window has been set.
        /// </summary>
        public static Terminal Instance;
        private AutocompleteMenu _autoCompleteMenu;
        public Parser parser = new Parser();
        private RichTextBox _currentWindow;
        private string _userinput;
        private List<string> _arguments = new List<string>();
        private SynchronizationContext _syncContext;
        private string _cmd;

        public Terminal()
        {
            Instance = this;
            Text = Directory.GetCurrentDirectory();
            _syncContext = SynchronizationContext.Current;
        }
        
        protected void SetAutoCompleteMenu(AutocompleteMenu AutoCompleteMenu)
        {
            _autoCompleteMenu = AutoCompleteMenu;
        }
        public AutocompleteMenu GetAutoCompleteMenu()
        {
            if(_currentWindow == null)
            {
                throw new Exception("Form must set current AutoCompleteMenu.");
            }
            return _autoCompleteMenu;
        }
        protected void SetCurrentTerminal(RichTextBox RichTextBox)
        {
            _currentWindow = RichTextBox;
            // From here on Window_KeyDown sees every key pressed in this box.
            _currentWindow.KeyDown += Window_KeyDown;
        }
        public RichTextBox GetCurrentTerminal()
        {
            if(_currentWindow == null)
            {
                throw new Exception("Form must set current window.");
            }
            return _currentWindow;
        }


        /// <summary>
        /// The newline goes before the message, so each message starts on a fresh line and leaves
        /// the caret at the end of its own text.
        /// </summary>
        public static void WriteLine(string Message)
        {
            AppendText(Instance.GetCurrentTerminal(),Environment.NewLine + Message, Properties.Settings.Default.Terminal_CommandTextColor, Properties.Settings.Default.Terminal_CommandBackgroundColor);
            // Moves the caret to the end so the user's next typing follows the output.
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length,0);
        }
        public static void WriteLine(string Message, Color ForeColor)
        {
            AppendText(Instance.GetCurrentTerminal(), Environment.NewLine + Message, ForeColor, Properties.Settings.Default.Terminal_CommandBackgroundColor);
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length, 0);
        }
        public static void WriteLine(string Message, Color ForeColor, Color BackColor)
        {
            AppendText(Instance.GetCurrentTerminal(), Environment.NewLine + Message, ForeColor, BackColor);
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length, 0);
        }
        public static void WriteLine(string Message, Color ForeColor, Color BackColor, FontStyle FontStyle)
        {
            AppendText(Instance.GetCurrentTerminal(), Environment.NewLine + Message, ForeColor, BackColor,true, FontStyle);
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length, 0);
        }



        public static void Write(string Message)
        {
            AppendText(Instance.GetCurrentTerminal(), Message, Properties.Settings.Default.Terminal_CommandTextColor, Properties.Settings.Default.Terminal_CommandBackgroundColor);
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length, 0);
        }
        public static void Write(string Message, Color ForeColor)
        {
            AppendText(Instance.GetCurrentTerminal(), Message, ForeColor, Properties.Settings.Default.Terminal_CommandBackgroundColor);
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length, 0);
        }
        public static void Write(string Message, Color ForeColor, Color BackColor)
        {
            AppendText(Instance.GetCurrentTerminal(), Message, ForeColor, BackColor);
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length, 0);
        }
        public static void Write(string Message, Color ForeColor, Color BackColor, FontStyle FontStyle)
        {
            AppendText(Instance.GetCurrentTerminal(), Message, ForeColor, BackColor,true, FontStyle);
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length, 0);
        }

        public static void Print(string Message)
        {
            // Print passes false for the protection flag, so this text stays editable, unlike text
            // from Write and WriteLine.
            AppendText(Instance.GetCurrentTerminal(), Message, Properties.Settings.Default.Terminal_CommandTextColor, Properties.Settings.Default.Terminal_CommandBackgroundColor,false);
            Instance.GetCurrentTerminal().Select(Instance.GetCurrentTerminal().Text.Length, 0);
        }

        public static void Beep(int frequency, int duration) //Wrappers for console methods
        {
            Console.Beep(frequency, duration);
        }
        public static void Sleep(int duration)
        {
            Thread.Sleep(duration);
        }


        /// <summary>
        /// Styles only the newly appended range. It measures the length before and after appending
        /// and selects the difference, so with 10 characters present and "abc" appended it selects
        /// from 10 with length 3.
        /// </summary>
        private static void AppendText(RichTextBox Window, string Message, Color ForeColor, Color BackColor, bool ReadOnly = true, FontStyle FontStyle = FontStyle.Regular)
        {
            int firstLength = Window.TextLength;

            Window.AppendText(Message);
            int lastLength = Window.TextLength;

            Window.Select(firstLength, lastLength - firstLength);
            Window.SelectionFont = new Font(Window.Font, FontStyle);
            Window.SelectionColor = ForeColor;
            Window.SelectionBackColor = BackColor;
            Window.SelectionProtected = ReadOnly; //Prevent RichTextBox or User from changing appended text
            // Collapses the selection so the styled range is not left highlighted; the public
            // callers then move the caret to the end.
            Window.SelectionLength = 0;
        }

        public static void Clear()
        {
            // ResetText removes all text, including the protected output.
            Instance._currentWindow.ResetText();
        }





        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                frmSettings f = new frmSettings();
                // ShowDialog blocks until the settings form closes, and the form is disposed right
                // after.
                f.ShowDialog();
                f.Dispose();
            }
            else if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The whole last line is taken as input, including any text written on that
                    // line before the user typed. An empty box has no lines, so the index is -1;
                    // the throw is caught and the input becomes empty.
                    int lastLineIndex = GetCurrentTerminal().Lines.Length;
                    _userinput = GetCurrentTerminal().Lines[lastLineIndex - 1];
                }
                catch
                {
                    _userinput = string.Empty;
                }

                // Empty input runs nothing.
                if (!String.IsNullOrEmpty(_userinput))
                {
                    parser.Parse(_userinput);
                    _cmd = parser.getCmd();
                    _arguments = parser.getArgs();
                }
                else
                {
                    _cmd = string.Empty;
                    return;
                }

                try
                {
                    // The command name is lowercased and prefixed, so Dir becomes
                    // FenmeDex.Commands.cmd_dir. CreateInstance returns null when no such type
                    // exists, and calling Main on that null dynamic throws RuntimeBinderException.
                    // A missing Main overload for the given arguments throws the same exception.
                    var className = "FenmeDex.Commands.cmd_" + _cmd.ToLower();
                    dynamic obj = Assembly.GetExecutingAssembly().CreateInstance(className);
                    if (_arguments.Any())
                    {
                        // The parsed argument list is passed whole as one List<string>.
                        obj.Main(_arguments);
                    }
                    else
                    {
                        obj.Main();
                    }
                }
                catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
                {
                    try
                    {
                        var proc = new Process();
                        // Shell execution must be off for the output and error streams to be
                        // redirected.
                        proc.StartInfo.UseShellExecute = false;
                        proc.StartInfo.CreateNoWindow = true;
                        proc.StartInfo.RedirectStandardOutput = true;
                        proc.StartInfo.RedirectStandardError = true;
                        proc.StartInfo.FileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\Commands\" + _cmd.ToLower();
                        if (_arguments.Any())
                        {
                            var sb = new StringBuilder();
                            foreach(string item in _arguments)
                            {
                                // The parser has stripped the quotes, so any argument holding a
                                // space is quoted again. For example, my file and b become "my
                                // file" b, with a trailing space.
                                sb.Append(item.Contains(" ") ? "\"" + item + "\" " : item + " ");
                            }
                            proc.StartInfo.Arguments = sb.ToString();
                        }

                        proc.Start();

                        // Both pipes are drained before WaitForExit, the error pipe on its own task so
                        // that a child filling it cannot block; error text follows the output in the
                        // error colour.
                        var error = proc.StandardError.ReadToEndAsync();
                        string output = proc.StandardOutput.ReadToEnd();
                        proc.WaitForExit();

                        // The process has exited by now, so error.Result does not wait.
                        Beep(1500, 100);
                        Write(output);
                        if (error.Result != string.Empty)
                        {
                            Write(error.Result, Properties.Settings.Default.Terminal_ErrorForeColor);
                        }
                        proc.Dispose();
                    }
                    catch
                    {
                        // Any failure to start or read the program, such as no such file in the
                        // Commands folder, ends here.
                        WriteLine("Command was not found and couldn't be handled." + Environment.NewLine, Properties.Settings.Default.Terminal_ErrorForeColor);
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception, such as one thrown inside a command's Main, is shown
                    // with its full text in white on red after a long low beep.
                    Beep(500, 1000);
                    WriteLine(Application.ProductName + " failed the given task. " + ex + Environment.NewLine,Color.White,Color.Red);
                }
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Up and Down are swallowed so the caret cannot leave the input line by arrow
                // keys.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left)
            {
                int lastCharIndex = 0;
                if (GetCurrentTerminal().TextLength > 0)
                {
                    int lastLineIndex = GetCurrentTerminal().Lines.Length-1;
                    // The last line starts at TextLength minus its own length, so with 20
                    // characters and a last line of 5 the input begins at 15.
                    lastCharIndex = GetCurrentTerminal().TextLength - GetCurrentTerminal().Lines[lastLineIndex].Length;
                }
                if (GetCurrentTerminal().SelectionStart == lastCharIndex)
                {
                    // Left is blocked only at the start of the last line, which keeps the caret
                    // from moving back into earlier output.
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Right is blocked when the caret is already at the end of all text.
                if (GetCurrentTerminal().SelectionStart == GetCurrentTerminal().TextLength)
                {
                    e.Handled = true;
                }
            }
            
        }
        
    }
}
