// Stand-in for the AutocompleteMenu library, which no package registry here serves. It is written
// for this project and holds only the members that FenmeDex uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AutocompleteMenuNS
{
    /// <summary>
    /// Colors of the list. Serializable, because the designer keeps it in a .resx.
    /// </summary>
    [Serializable]
    public class Colors
    {
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
    }

    /// <summary>
    /// Shows the Items that start with the word before the caret of a joined text box.
    /// </summary>
    public class AutocompleteMenu : Component, IMessageFilter
    {
        private readonly ListBox list = new ListBox();
        private readonly Timer timer = new Timer();
        private int wordStart;

        public AutocompleteMenu()
        {
            list.Visible = false;
            list.MouseClick += (s, e) => Insert();
            timer.Tick += Timer_Tick;
            // Keys reach the menu before the text box, so Enter picks an item instead of ending the line.
            Application.AddMessageFilter(this);
        }

        public bool AllowsTabKey { get; set; }
        public int AppearInterval { get { return timer.Interval; } set { timer.Interval = value; } }
        public Colors Colors { get; set; } = new Colors();
        public Font Font { get; set; }
        public ImageList ImageList { get; set; }
        public string[] Items { get; set; } = new string[0];
        // The text box that is being typed in; null until then.
        public TextBoxBase TargetControlWrapper { get; set; }

        /// <summary>
        /// Joins the menu to a text box; a null menu leaves the control without one.
        /// </summary>
        public void SetAutocompleteMenu(Control control, AutocompleteMenu menu)
        {
            var box = control as TextBoxBase;
            if (box != null && menu != null)
            {
                box.KeyPress += (s, e) =>
                {
                    menu.TargetControlWrapper = box;
                    menu.timer.Stop();
                    menu.timer.Start();
                };
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            var box = TargetControlWrapper;
            int caret = box.SelectionStart;
            wordStart = caret;
            while (wordStart > 0 && (char.IsLetterOrDigit(box.Text[wordStart - 1]) || box.Text[wordStart - 1] == '_'))
            {
                wordStart--;
            }
            string word = box.Text.Substring(wordStart, caret - wordStart);
            var found = Items.Where(i => word != string.Empty && i.StartsWith(word, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (found.Length == 0)
            {
                list.Visible = false;
                return;
            }

            var form = box.FindForm();
            if (list.Parent != form)
            {
                form.Controls.Add(list);
            }
            list.Font = Font ?? box.Font;
            list.BackColor = Colors.BackColor;
            list.ForeColor = Colors.ForeColor;
            list.Items.Clear();
            list.Items.AddRange(found);
            list.SelectedIndex = 0;
            list.Height = list.ItemHeight * Math.Min(found.Length, 10) + 4;
            Point at = form.PointToClient(box.PointToScreen(box.GetPositionFromCharIndex(wordStart)));
            list.Location = new Point(at.X, at.Y + box.Font.Height);
            list.Visible = true;
            list.BringToFront();
        }

        public bool PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            if (m.Msg != WM_KEYDOWN || !list.Visible || m.HWnd != TargetControlWrapper.Handle)
            {
                return false;
            }
            switch ((Keys)m.WParam.ToInt32())
            {
                case Keys.Up:
                    list.SelectedIndex = Math.Max(list.SelectedIndex - 1, 0);
                    return true;
                case Keys.Down:
                    list.SelectedIndex = Math.Min(list.SelectedIndex + 1, list.Items.Count - 1);
                    return true;
                case Keys.Escape:
                    list.Visible = false;
                    return true;
                case Keys.Tab:
                    if (!AllowsTabKey)
                    {
                        return false;
                    }
                    Insert();
                    return true;
                case Keys.Return:
                    Insert();
                    return true;
            }
            return false;
        }

        // Puts the chosen item in place of the word before the caret.
        private void Insert()
        {
            var box = TargetControlWrapper;
            box.Select(wordStart, box.SelectionStart - wordStart);
            box.SelectedText = (string)list.SelectedItem;
            list.Visible = false;
            box.Focus();
        }
    }
}
