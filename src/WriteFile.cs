/*
 * Writes the TerraPhoto calibration and image list files as text, opening and closing the file on
 * each call. CreateCamera replaces a whole .cal file. CreateImlHeader truncates the list and
 * writes its header, and each later CreateIml call appends one image block, so the header must
 * come first. Commas become dots because Calculation formats numbers with the current culture.
 */
using System;

namespace VM_to_TerraPhoto
{
    class WriteFile
    {
        public void CreateCamera(Camera camera, string path)
        {
            System.IO.StreamWriter file = new System.IO.StreamWriter(path, false);
            file.WriteLine("[TerraPhoto calibration]");
            file.WriteLine("Version=20050513");
            file.WriteLine("Description= VisionMap Camera");
            file.WriteLine("TimeOffset= 0.0000");
            file.WriteLine("Exposure = 0.00000");
            file.WriteLine("LeverArm= 0.0000 0.0000 0.0000");
            file.WriteLine("AntennaToCameraOffset= 0.0000 0.0000 0.0000");
            file.WriteLine("AttitudeCorrections(HRP)= 0.0000 0.0000 0.0000");
            // Width comes before height.
            file.WriteLine("ImageSize= " + camera.Width + " " + camera.Height);
            file.WriteLine("Margin= 0");
            file.WriteLine("Orientation= TOP");
            file.WriteLine("Center= CAMERAXY");
            // Focus arrives already negated by Calculation.CameraParam.
            file.WriteLine("PrincipalPoint(XoYoZo)= " + camera.Dx.Replace(',','.') + " " + camera.Dy.Replace(',', '.') + " " + camera.Focus.Replace(',', '.'));
            file.WriteLine("LensModel=Function");
            // K1 and K2 arrive already divided by focus squared and by focus to the fourth.
            file.WriteLine("LensA3=" + camera.K1.Replace(',', '.'));
            file.WriteLine("LensA5=" + camera.K2.Replace(',', '.'));
            file.WriteLine("LensA7=0.000000E+000");
            file.WriteLine("LensP1=0.000000E+000");
            file.WriteLine("LensP2=0.000000E+000");
            file.Close();
        }

        public void CreateIml(Image imageData, string imageExtention, string path)
        {
            System.IO.StreamWriter file = new System.IO.StreamWriter(path, true);

            file.WriteLine("Image=" + imageData.Name + "." + imageExtention);
            // Seconds of the GPS week, from Calculation.ImageParam.
            file.WriteLine("Time=" + imageData.gpsTime.Replace(',', '.'));
            // These fields hold UTM easting, northing and height.
            file.WriteLine("Xyz=" + imageData.Xecef.Replace(',', '.') + " " + imageData.Yecef.Replace(',', '.') + " " + imageData.Zecef.Replace(',', '.'));
            // Omega, Kappa and Phi hold heading, roll and pitch, which gives the H, R, P order of
            // the key.
            file.WriteLine("Hrp=" + imageData.Omega.Replace(',', '.') + " " + imageData.Kappa.Replace(',', '.') + " " + imageData.Phi.Replace(',', '.'));
            file.WriteLine("Camera=" + imageData.Camera.Replace(',','.'));
            file.WriteLine("Quality=1");
            file.WriteLine("Color=C0;0;0;0;0;0");
            file.WriteLine("AccuracyXyz=0.100");
            file.Close();

        }

        public void CreateImlHeader(string path)
        {
            System.IO.StreamWriter file = new System.IO.StreamWriter(path, false);
            file.WriteLine("[TerraPhoto image list v5]");
            file.Close();
        }
    }
}
