/*
 * Dialog reporting an unrecognized report format; its Ok button only closes the form, with no
 * result passed back.
 */
using System;
using System.Windows.Forms;

namespace VM_to_TerraPhoto
{
    public partial class UnrecognizedFormat : Form
    {
        public UnrecognizedFormat()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
