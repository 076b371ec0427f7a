/*
 * Main window. The user chooses a report file and an image extension, Ok passes both texts as
 * typed to Processing.ProjCreation, and Cancel ends the application.
 */
using System;
using System.Windows.Forms;

namespace VM_to_TerraPhoto
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        private void ReportBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "*.txt|*.txt|All files|*.*";
            dialog.Title = "Select a Detailed Report File";

            // The text box changes only when the user confirms a file; the dialog is disposed
            // either way.
            if (dialog.ShowDialog() == DialogResult.OK)
                ReportFile.Text = dialog.FileName;

            dialog.Dispose();
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            Processing myProcessing = new Processing();
            myProcessing.ProjCreation(ReportFile.Text, Extention.Text);
        }
    }
}
