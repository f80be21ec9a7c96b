/*
 * A fixed About dialog that puts the product name and version in its one label, with an OK button
 * that also answers Enter.
 */
using System.Windows.Forms;

namespace FenmeDex
{
    /// <summary>
    /// About: the program's name and version.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates lbl_Name.
            this.lbl_Name.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_Name = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(12, 15);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(157, 50);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(244, 87);
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Button btn_OK;
    }
}
