/*
 * Summary dialog whose public labels Messages fills in before showing it; the button closes it.
 */
using System;
using System.Windows.Forms;

namespace VM_to_TerraPhoto
{
    public partial class FinalMessage : Form
    {
        public FinalMessage()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
