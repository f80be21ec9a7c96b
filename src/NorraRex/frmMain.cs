/*
 * Small fixed-border window shown while the download runs; its Load handler does nothing.
 */
using System;
using System.Windows.Forms;

namespace NorraRex
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent(); this.FormBorderStyle = FormBorderStyle.FixedSingle;

        }

        private void frmMain_Load(object sender, EventArgs e)
        {
           
        }
    }
}
