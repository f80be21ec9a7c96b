/*
 * Shows Settings.Default in a property grid, so each edit changes the shared settings object at
 * once. Closing with OK writes the values to storage; any other close reloads the stored values
 * and drops the edits.
 */
using System.Configuration;
using System.Windows.Forms;

namespace FenmeDex
{
    /// <summary>
    /// Preferences: edits the terminal's settings, which it applies when it next starts.
    /// </summary>
    public class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
            // The grid is handed the live singleton itself, which is why FormClosed has to undo
            // unconfirmed edits with Reload.
            this.propertyGrid.SelectedObject = Properties.Settings.Default;
        }
        private void frmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saved when the user confirms, dropped when not
            if (DialogResult == DialogResult.OK)
            {
                // Each value is set again, so that those still at their defaults are saved too
                // (Mono saves such values empty).
                foreach (SettingsPropertyValue value in Properties.Settings.Default.PropertyValues)
                {
                    value.PropertyValue = value.PropertyValue;
                }
                Properties.Settings.Default.Save();
            }
            else
            {
                // Closing by the title bar also lands here, since DialogResult is then not OK.
                Properties.Settings.Default.Reload();
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid.Location = new System.Drawing.Point(12, 12);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(400, 320);
            this.propertyGrid.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(256, 342);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(337, 342);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(424, 379);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSettings_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
