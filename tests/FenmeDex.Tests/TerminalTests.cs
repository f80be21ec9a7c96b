/*
 * Drives the terminal form through the Window helper. Each test opens a frmTestLayout, types a
 * command line and presses Enter, then checks the printed text and its colors. Settings.Default is
 * one shared object, so tests that change it restore it in finally: Reload drops unsaved values,
 * and Reset returns saved ones to their defaults. The assembly attribute in Window.cs makes the
 * tests run one at a time, which this shared state depends on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FenmeDex.Properties;
using Xunit;

namespace FenmeDex.Tests
{
    public class TerminalTests
    {
        [Fact]
        public void StartAppliesTheSavedSettingsAndJoinsTheAutocompleteMenu()
        {
            try
            {
                // Set before the form is built, since the form applies the settings when it
                // starts.
                Settings.Default.Terminal_BackgroundColor = Color.Navy;
                Settings.Default.FenmeDex_ShowMenuBar = false;
                var f = new frmTestLayout();
                f.Show();
                var window = f.GetCurrentTerminal();
                // Navy differs from the default background of 30, 30, 30, so this shows the set
                // value was applied rather than the default.
                Assert.Equal(Color.Navy, window.BackColor);
                Assert.Equal(Settings.Default.Terminal_TextColor, window.ForeColor);
                Assert.Equal(Settings.Default.Terminal_Font, window.Font);
                Assert.Equal(Settings.Default.Terminal_FormSize, f.Size);
                Assert.False(f.Controls.OfType<MenuStrip>().Single().Visible);
                Assert.NotNull(f.GetAutoCompleteMenu());
                f.Close();
            }
            finally
            {
                // Reload drops the two unsaved changes so later tests see the stored values.
                Settings.Default.Reload();
            }
        }

        [Fact]
        public void ParserGroupsQuotedWords()
        {
            var parser = new Parser();
            // Quotes group a b into one argument and are stripped; the first word is the command.
            parser.Parse("type \"a b\" c");
            Assert.Equal("type", parser.getCmd());
            Assert.Equal(new List<string> { "a b", "c" }, parser.getArgs());

            // A line of quotes alone holds no command
            parser.Parse("\"\"");
            // getCmd gives the empty string here.
            Assert.Equal(string.Empty, parser.getCmd());
        }

        [Fact]
        public void EnterRunsTheLineAndArrowKeysStayOnIt()
        {
            var window = Window.Open();
            // The space in the file name is what makes the quoting in the typed line matter.
            string file = Path.Combine(Path.GetTempPath(), "fenmedex test.txt");
            File.WriteAllText(file, "quoted path");
            Assert.Contains("quoted path", Window.Type(window, "type \"" + file + "\""));

            // A command that throws
            string printed = Window.Type(window, "type /proc/self/mem");
            // A throwing command's line is printed white on red, unlike the lines checked later,
            // which use the error color from the settings.
            Assert.Contains(" failed the given task", printed);
            // Selects five characters of the message so SelectionColor and SelectionBackColor
            // report their colors.
            window.Select(window.Text.LastIndexOf(" failed the given task"), 5);
            Assert.Equal(Color.White.ToArgb(), window.SelectionColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), window.SelectionBackColor.ToArgb());

            // Pending input that has not been entered; the key checks below run against it.
            window.AppendText("abc");
            // Up and Down are swallowed, so they never move the caret off the input line.
            Assert.True(Window.Press(window, Keys.Up));
            Assert.True(Window.Press(window, Keys.Down));
            Assert.True(Window.Press(window, Keys.Right));
            window.Select(window.TextLength - 1, 0);
            // With the caret between b and c, Left moves within the typed text and is let through.
            Assert.False(Window.Press(window, Keys.Left));
            window.Select(window.TextLength - 3, 0);
            // With the caret before a, at the start of the input, Left is swallowed so the caret
            // cannot move into printed text.
            Assert.True(Window.Press(window, Keys.Left));
        }

        [Fact]
        public void TimePrintsTheTime()
        {
            // Two-digit hours, minutes and seconds with an AM/PM mark, for example 03:07:09 PM.
            Assert.Matches(new Regex(@"\d\d:\d\d:\d\d (AM|PM)"), Window.Type(Window.Open(), "time"));
        }

        [Fact]
        public void TypePrintsEachFileAndTheErrorLines()
        {
            var window = Window.Open();
            string a = Path.GetTempFileName(), b = Path.GetTempFileName();
            File.WriteAllText(a, "first file");
            File.WriteAllText(b, "second file");
            // A missing file between two readable ones shows that its error line does not stop the
            // other files from printing.
            string printed = Window.Type(window, "type " + a + " /no/such/file " + b);
            Assert.Contains("Content of: " + a + "\nfirst file", printed);
            Assert.Contains("Content of: " + b + "\nsecond file", printed);
            Assert.Contains("Invaild file: /no/such/file", printed);
            window.Select(window.Text.LastIndexOf("Invaild file"), 5);
            // Error lines use the color from the settings.
            Assert.Equal(Settings.Default.Terminal_ErrorForeColor.ToArgb(), window.SelectionColor.ToArgb());

            Assert.Contains("Invaild amount of arguments.", Window.Type(window, "type"));
        }

        [Fact]
        public void TaskkillKillsByIdOrNameAndPrintsItsErrorLines()
        {
            var window = Window.Open();
            // Each sleeper runs under a unique program name, so killing by that name touches no
            // other process.
            var byId = Window.Sleeper("fenmedexsleep");
            var bySwitch = Window.Sleeper("fenmedexsleep");
            var byName = Window.Sleeper("fenmedexnamed");
            // A bare number is taken as a PID, /PID says so explicitly, and /im makes the first
            // argument a process name.
            Assert.Contains("was killed.", Window.Type(window, "taskkill " + byId.Id));
            Assert.Contains("was killed.", Window.Type(window, "taskkill " + bySwitch.Id + " /PID"));
            Assert.Contains("The process 'fenmedexnamed' was killed.", Window.Type(window, "taskkill fenmedexnamed /im"));
            // Each kill is confirmed by the process actually exiting, not only by the printed
            // message.
            Assert.True(byId.WaitForExit(5000));
            Assert.True(bySwitch.WaitForExit(5000));
            Assert.True(byName.WaitForExit(5000));

            Assert.Contains("The ID 'abc' is not a vaild PID.", Window.Type(window, "taskkill abc"));
            // The switch is matched regardless of case: /pid and /PID act alike.
            Assert.Contains("The ID 'abc' is not a vaild PID.", Window.Type(window, "taskkill abc /pid"));
            // byId was killed and awaited above, so its ID is no longer running.
            Assert.Contains("The process '" + byId.Id + "' is not running.", Window.Type(window, "taskkill " + byId.Id));
            Assert.Contains("The process '" + byId.Id + "' is not running.", Window.Type(window, "taskkill " + byId.Id + " /pid"));
            Assert.Contains("The second argument sets whether", Window.Type(window, "taskkill 1 /x"));
            // Three arguments are more than taskkill parses.
            Assert.Contains("Maximmum amount of parseable argument exceeded.", Window.Type(window, "taskkill 1 /pid x"));
            Assert.Contains("Invaild amount of arguments.", Window.Type(window, "taskkill"));
        }

        [Fact]
        public void TasklistPrintsTheIdsOfTheRunningProcesses()
        {
            var window = Window.Open();
            var sleeper = Window.Sleeper("fenmedexlisted");
            try
            {
                // A match is printed as its name followed by its ID.
                Assert.Contains("fenmedexlisted " + sleeper.Id, Window.Type(window, "tasklist fenmedexlisted"));
                // No digit at all means no process line was printed for a name that matches
                // nothing.
                Assert.DoesNotMatch(new Regex(@"\d"), Window.Type(window, "tasklist fenmedexnotrunning"));
            }
            finally
            {
                // Otherwise the sleeper would run for its full 60 seconds after the test.
                sleeper.Kill();
            }
        }

        [Fact]
        public void NameWithNoProgramPrintsNotFound()
        {
            var window = Window.Open();
            string printed = Window.Type(window, "nosuchcommand");
            Assert.Contains("Command was not found and couldn't be handled.", printed);
            window.Select(window.Text.LastIndexOf("Command was not found"), 5);
            Assert.Equal(Settings.Default.Terminal_ErrorForeColor.ToArgb(), window.SelectionColor.ToArgb());
        }

        [Fact]
        public void PreferencesSaveWhenConfirmedAndDropWhenNot()
        {
            var window = Window.Open();
            try
            {
                // F3 in the window, confirmed
                Window.WhenOpen<frmSettings>(f =>
                {
                    // The dialog edits the shared settings object itself.
                    Assert.Same(Settings.Default, f.Controls.OfType<PropertyGrid>().Single().SelectedObject);
                    // Changed from the dialog's idle handler, as an edit in the grid would change
                    // it, then confirmed with OK.
                    Settings.Default.Terminal_WordWrap = false;
                    f.AcceptButton.PerformClick();
                });
                // F3 opens the dialog modally; Press returns once the WhenOpen handler has closed
                // it.
                Window.Press(window, Keys.F3);
                // Reload reads back what was saved, showing the value reached storage and not only
                // memory.
                Settings.Default.Reload();
                Assert.False(Settings.Default.Terminal_WordWrap);
                // A terminal opened after the save picks up the new wrap setting.
                Assert.False(Window.Open().WordWrap);
                // Values left at their defaults are saved too
                Assert.Equal(Color.FromArgb(204, 204, 204), Settings.Default.Terminal_TextColor);

                // Terminal > Preferences, cancelled
                Window.WhenOpen<frmSettings>(f =>
                {
                    Settings.Default.Terminal_WordWrap = true;
                    // Cancel makes the close reload the settings, dropping the change just made.
                    f.CancelButton.PerformClick();
                });
                Window.ClickTerminalMenu(window, "Preference&s");
                // Still false, because the cancelled edit was dropped.
                Assert.False(Settings.Default.Terminal_WordWrap);
            }
            finally
            {
                // Reset returns the saved settings to their defaults for the tests that follow.
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void AboutOpensFromTheTerminalMenu()
        {
            // Filled in by the handler while the dialog is open, and read after it closes.
            string shown = null;
            Window.WhenOpen<frmAbout>(f =>
            {
                shown = f.Controls.OfType<Label>().Single().Text;
                f.AcceptButton.PerformClick();
            });
            // The menu entry opens About modally; the idle handler reads the label and closes the
            // dialog.
            Window.ClickTerminalMenu(Window.Open(), "About");
            // The label starts with the product name, followed by a space and the version.
            Assert.StartsWith("FenmeDex ", shown);
        }

        [Fact]
        public void AutocompleteOffersTheCommandNames()
        {
            // Sorted, because the order in which reflection returns the cmd_ classes is not fixed;
            // the names are the class names without their prefix.
            Assert.Equal(new[] { "taskkill", "tasklist", "time", "type" }, new frmTestLayout().GetAutoCompleteMenu().Items.OrderBy(i => i));
        }
    }
}
