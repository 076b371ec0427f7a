using System.IO;

namespace VM_to_TerraPhoto
{
    class WriteFile
    {
        public void CreateCamera(Camera odata, string pathFile)
        {
            using (StreamWriter writer = new StreamWriter(pathFile))
            {
                writer.NewLine = "\r\n";

                //Create CAM file
                writer.WriteLine();
                writer.WriteLine(odata.Width + "	" + odata.Height);
                writer.WriteLine(odata.Focus);
                writer.WriteLine(odata.Dx + "	" + odata.Dy);
                writer.WriteLine(odata.K1);
                writer.WriteLine(odata.K2);
                writer.WriteLine(odata.P1);
                writer.WriteLine(odata.P2);
            }
        }
        public void CreateIml(Image image, string imageExtension, string pathFile)
        {
            using (StreamWriter writer = new StreamWriter(pathFile, true))
            {
                writer.NewLine = "\r\n";

                writer.WriteLine(image.Name + "." + imageExtension + "      " + image.Camera + "      " + image.gpsTime + "           " + image.Xecef + "      " + image.Yecef + "      " + image.Zecef + "        0       0       0        " +
                                    image.Omega + "        " + image.Phi + "        " + image.Kappa + "        1       0       0       0       1       0       0       0       1                    0");
            }
        }

        public void CreateImlHeader (string pathFile)
        {
            using (StreamWriter writer = new StreamWriter(pathFile))
            {
                writer.NewLine = "\r\n";


                //Create IML file
                writer.WriteLine("image_with_affine_gpsW1_gpsInS_hpr2R_cam2img");
                writer.WriteLine("1                   1000000.00              6              12               8 XYZWPQ                    ENZ4326OPK");
                writer.WriteLine("00:00:00                   Jan    1 1980   13               0               0do  0.000000000   MISSING NAME");
               
                writer.WriteLine("Name                  ICF     GpsW       GpsInS            X            Y            Z        X std        Y std        Z std          Omega          Phi        Kappa    Omega std      Phi std    Kappa std   m00   m01   m02   m10   m11   m12   m20   m21   m22  #REs   RMSE");
            }
        }
    }
}
