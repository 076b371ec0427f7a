/*
 * Entry point that runs Form1 as the main window on an STA thread, as Windows Forms requires; the
 * attribute exposes internal types to the tests assembly.
 */
using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VM_to_TerraPhoto.Tests")]

namespace VM_to_TerraPhoto
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
