using System;
using System.Linq;
using System.Windows.Forms;

namespace FenmeDex
{
    public class frmTestLayout : Terminal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmTestLayout()
        {
            InitializeComponent();


            // Connects the autocomplete menu and the window object with the terminal
            var win = this.pnl_WindowHolder.Controls.Find("Window", true).FirstOrDefault() as RichTextBox;
            SetCurrentTerminal(win);
            SetAutoCompleteMenu(this.autocompleteMenu);
            var t = new ChangeAutoComplete();
            t.SetChange(Terminal.Instance.GetAutoCompleteMenu());

            LoadSettings();
        }
        private void LoadSettings()
        {
            Size = Properties.Settings.Default.Terminal_FormSize;

            BackColor = Properties.Settings.Default.Terminal_BackgroundColor;

            txtbox_TerminalName.BackColor = Properties.Settings.Default.Terminal_BackgroundColor;
            Terminal.Instance.GetCurrentTerminal().BackColor = Properties.Settings.Default.Terminal_BackgroundColor;
            Terminal.Instance.GetCurrentTerminal().ForeColor = Properties.Settings.Default.Terminal_TextColor;
            Terminal.Instance.GetCurrentTerminal().WordWrap = Properties.Settings.Default.Terminal_WordWrap;
            Terminal.Instance.GetCurrentTerminal().Font = Properties.Settings.Default.Terminal_Font;

            this.menuStrip.Visible = Properties.Settings.Default.FenmeDex_ShowMenuBar;
            if (Properties.Settings.Default.FenmeDex_ShowMenuBar == false)
            {
                this.showMenuBarToolStripMenuItem.Text = "Show menu bar";
            }
            else
            {
                this.showMenuBarToolStripMenuItem.Text = "Hide menu bar";
            }
        }
        private void ToolStripMenuItem_Preferences_Click(object sender, EventArgs e)
        {
            var f = new frmSettings();
            f.ShowDialog();
            f.Dispose();
        }
        private void ToolStripMenuItem_ShowTaskManager_Click(object sender, EventArgs e)
        {

        }
        private void ToolStripMenuItem_About_Click(object sender, EventArgs e)
        {
            var f = new frmAbout();
            f.ShowDialog();
            f.Dispose();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTestLayout));
            this.txtbox_TerminalName = new System.Windows.Forms.TextBox();
            this.pnl_WindowHolder = new System.Windows.Forms.Panel();
            this.Window = new System.Windows.Forms.RichTextBox();
            this.autocompleteMenu = new AutocompleteMenuNS.AutocompleteMenu();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_NewTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CloseTerminal = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.AllToolStripMenuItem_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMenuBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Find = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_FindAndReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_GoTo = new System.Windows.Forms.ToolStripMenuItem();
            this.terminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Preferences = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_WindowHolder.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtbox_TerminalName
            // 
            this.txtbox_TerminalName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autocompleteMenu.SetAutocompleteMenu(this.txtbox_TerminalName, null);
            this.txtbox_TerminalName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.txtbox_TerminalName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbox_TerminalName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtbox_TerminalName.Font = new System.Drawing.Font("Segoe UI Semilight", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtbox_TerminalName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtbox_TerminalName.Location = new System.Drawing.Point(12, 40);
            this.txtbox_TerminalName.Name = "txtbox_TerminalName";
            this.txtbox_TerminalName.Size = new System.Drawing.Size(803, 18);
            this.txtbox_TerminalName.TabIndex = 1;
            this.txtbox_TerminalName.Text = "TERMINAL";
            // 
            // pnl_WindowHolder
            // 
            this.pnl_WindowHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_WindowHolder.Controls.Add(this.Window);
            this.pnl_WindowHolder.Location = new System.Drawing.Point(12, 66);
            this.pnl_WindowHolder.Name = "pnl_WindowHolder";
            this.pnl_WindowHolder.Size = new System.Drawing.Size(803, 385);
            this.pnl_WindowHolder.TabIndex = 0;
            // 
            // Window
            // 
            this.Window.AcceptsTab = true;
            this.autocompleteMenu.SetAutocompleteMenu(this.Window, this.autocompleteMenu);
            this.Window.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.Window.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Window.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Window.Font = new System.Drawing.Font("Consolas", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Window.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.Window.Location = new System.Drawing.Point(0, 0);
            this.Window.Name = "Window";
            this.Window.Size = new System.Drawing.Size(803, 385);
            this.Window.TabIndex = 0;
            this.Window.Text = "";
            // 
            // autocompleteMenu
            // 
            this.autocompleteMenu.AllowsTabKey = true;
            this.autocompleteMenu.AppearInterval = 10;
            this.autocompleteMenu.Colors = ((AutocompleteMenuNS.Colors)(resources.GetObject("autocompleteMenu.Colors")));
            this.autocompleteMenu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autocompleteMenu.ImageList = null;
            this.autocompleteMenu.Items = new string[0];
            this.autocompleteMenu.TargetControlWrapper = null;
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.White;
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.ToolStripMenuItem_Edit,
            this.viewToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.terminalToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(827, 28);
            this.menuStrip.TabIndex = 5;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_NewTerminal,
            this.ToolStripMenuItem_CloseTerminal});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // ToolStripMenuItem_NewTerminal
            // 
            this.ToolStripMenuItem_NewTerminal.Name = "ToolStripMenuItem_NewTerminal";
            this.ToolStripMenuItem_NewTerminal.Size = new System.Drawing.Size(181, 26);
            this.ToolStripMenuItem_NewTerminal.Text = "New Terminal";
            // 
            // ToolStripMenuItem_CloseTerminal
            // 
            this.ToolStripMenuItem_CloseTerminal.Name = "ToolStripMenuItem_CloseTerminal";
            this.ToolStripMenuItem_CloseTerminal.Size = new System.Drawing.Size(181, 26);
            this.ToolStripMenuItem_CloseTerminal.Text = "Close Terminal";
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Copy,
            this.ToolStripMenuItem_Paste,
            this.ToolStripMenuItem_Cut,
            this.toolStripMenuItem1,
            this.AllToolStripMenuItem_SelectAll});
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(47, 24);
            this.ToolStripMenuItem_Edit.Text = "Edit";
            // 
            // ToolStripMenuItem_Copy
            // 
            this.ToolStripMenuItem_Copy.Name = "ToolStripMenuItem_Copy";
            this.ToolStripMenuItem_Copy.Size = new System.Drawing.Size(146, 26);
            this.ToolStripMenuItem_Copy.Text = "Copy";
            // 
            // ToolStripMenuItem_Paste
            // 
            this.ToolStripMenuItem_Paste.Name = "ToolStripMenuItem_Paste";
            this.ToolStripMenuItem_Paste.Size = new System.Drawing.Size(146, 26);
            this.ToolStripMenuItem_Paste.Text = "Paste";
            // 
            // ToolStripMenuItem_Cut
            // 
            this.ToolStripMenuItem_Cut.Name = "ToolStripMenuItem_Cut";
            this.ToolStripMenuItem_Cut.Size = new System.Drawing.Size(146, 26);
            this.ToolStripMenuItem_Cut.Text = "Cut";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(143, 6);
            // 
            // AllToolStripMenuItem_SelectAll
            // 
            this.AllToolStripMenuItem_SelectAll.Name = "AllToolStripMenuItem_SelectAll";
            this.AllToolStripMenuItem_SelectAll.Size = new System.Drawing.Size(146, 26);
            this.AllToolStripMenuItem_SelectAll.Text = "Select All";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMenuBarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // showMenuBarToolStripMenuItem
            // 
            this.showMenuBarToolStripMenuItem.Name = "showMenuBarToolStripMenuItem";
            this.showMenuBarToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.showMenuBarToolStripMenuItem.Text = "Show menu bar";
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Find,
            this.ToolStripMenuItem_FindAndReplace,
            this.ToolStripMenuItem_GoTo});
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(65, 24);
            this.searchToolStripMenuItem.Text = "Search";
            // 
            // ToolStripMenuItem_Find
            // 
            this.ToolStripMenuItem_Find.Name = "ToolStripMenuItem_Find";
            this.ToolStripMenuItem_Find.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.ToolStripMenuItem_Find.Size = new System.Drawing.Size(251, 26);
            this.ToolStripMenuItem_Find.Text = "Find";
            // 
            // ToolStripMenuItem_FindAndReplace
            // 
            this.ToolStripMenuItem_FindAndReplace.Name = "ToolStripMenuItem_FindAndReplace";
            this.ToolStripMenuItem_FindAndReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.ToolStripMenuItem_FindAndReplace.Size = new System.Drawing.Size(251, 26);
            this.ToolStripMenuItem_FindAndReplace.Text = "Find and Replace";
            // 
            // ToolStripMenuItem_GoTo
            // 
            this.ToolStripMenuItem_GoTo.Name = "ToolStripMenuItem_GoTo";
            this.ToolStripMenuItem_GoTo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.ToolStripMenuItem_GoTo.Size = new System.Drawing.Size(251, 26);
            this.ToolStripMenuItem_GoTo.Text = "Go to line";
            // 
            // terminalToolStripMenuItem
            // 
            this.terminalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Preferences,
            this.ToolStripMenuItem_About});
            this.terminalToolStripMenuItem.Name = "terminalToolStripMenuItem";
            this.terminalToolStripMenuItem.Size = new System.Drawing.Size(78, 24);
            this.terminalToolStripMenuItem.Text = "Terminal";
            // 
            // ToolStripMenuItem_Preferences
            // 
            this.ToolStripMenuItem_Preferences.Name = "ToolStripMenuItem_Preferences";
            this.ToolStripMenuItem_Preferences.Size = new System.Drawing.Size(181, 26);
            this.ToolStripMenuItem_Preferences.Text = "Preference&s";
            this.ToolStripMenuItem_Preferences.Click += new System.EventHandler(this.ToolStripMenuItem_Preferences_Click);
            // 
            // ToolStripMenuItem_About
            // 
            this.ToolStripMenuItem_About.Name = "ToolStripMenuItem_About";
            this.ToolStripMenuItem_About.Size = new System.Drawing.Size(181, 26);
            this.ToolStripMenuItem_About.Text = "About";
            this.ToolStripMenuItem_About.Click += new System.EventHandler(this.ToolStripMenuItem_About_Click);
            // 
            // frmTestLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.ClientSize = new System.Drawing.Size(827, 463);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.pnl_WindowHolder);
            this.Controls.Add(this.txtbox_TerminalName);
            this.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTestLayout";
            this.Text = "FenmeDex";
            this.pnl_WindowHolder.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.TextBox txtbox_TerminalName;
        private System.Windows.Forms.Panel pnl_WindowHolder;
        private System.Windows.Forms.RichTextBox Window;
        private AutocompleteMenuNS.AutocompleteMenu autocompleteMenu;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_NewTerminal;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CloseTerminal;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Paste;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Cut;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem AllToolStripMenuItem_SelectAll;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Find;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_FindAndReplace;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_GoTo;
        private System.Windows.Forms.ToolStripMenuItem terminalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Preferences;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_About;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showMenuBarToolStripMenuItem;
    }
}
