/*
 * Creates the program's dialogs and shows them with Show, which does not wait, so the calling code
 * carries on while a dialog is open.
 */
using System.Windows.Forms;

namespace VM_to_TerraPhoto
{
    class Messages
    {
        public void FileDoesntExist()
        {
            FileDoesntExist myMessage = new FileDoesntExist();
            myMessage.Show();
        }
        public void UnrecognizedFormat()
        {
            UnrecognizedFormat myMessage = new UnrecognizedFormat();
            myMessage.Show();
        }
        /// <summary>
        /// cS comes from Coordinates.CoordSystem and holds the zone number, then the hemisphere.
        /// With no imported image it was never filled, so the coordinate system is reported as
        /// unidentified.
        /// </summary>
        public void FinalMessage (int correctImages, int wrongImages, string path, string[] cS)
        {
            FinalMessage myMessage = new FinalMessage();
            myMessage.Message1.Text = "Result folder:";
            myMessage.Message2.Text = path;

            if (correctImages == 0)
            {
                myMessage.Message3.Text = "Coordinate System:  unidentified";
            }
            else
            {
                myMessage.Message3.Text = "Coordinate System:  UTM" + cS[0] + " " + cS[1] + " WGS84";
            }
            
            myMessage.Message4.Text = correctImages + " images were imported";
            myMessage.Message5.Text = wrongImages + " data lines were ignored";
            myMessage.Show();
        }
    }
}
