/*
 * Reads a tab-separated detailed report and writes camera0.cal, camera1.cal and images.iml next to
 * it. ProjCreation checks that the report exists, asks before overwriting each output and checks
 * the three header lines. It then skips to the line starting with "Frame ID" and converts each row
 * after it. Each image block is appended to the image list, and the first row for camera 0 and for
 * camera 1 supplies that camera's calibration file. Calculation does the numeric conversions,
 * WriteFile writes the output, and Messages shows a summary that counts the rows that failed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VM_to_TerraPhoto
{
    class Processing
    {
        public void ProjCreation(string reportFile, string imageExtention)
        {
            Messages myMessage = new Messages();
            FileInfo myReportFile = new FileInfo(reportFile);
            
            if (!myReportFile.Exists)
            {
                myMessage.FileDoesntExist();
                return;
            }

            // Output paths keep the report path up to and including its last separator, so
            // "dir\report.txt" gives "dir\camera0.cal". With no separator, LastIndexOf gives -1,
            // Remove(0) leaves an empty string and the names become relative.
            string img0File = reportFile.Remove(reportFile.LastIndexOf(Path.DirectorySeparatorChar) + 1) + "camera0.cal";
            string img1File = reportFile.Remove(reportFile.LastIndexOf(Path.DirectorySeparatorChar) + 1) + "camera1.cal";
            string imlFile = reportFile.Remove(reportFile.LastIndexOf(Path.DirectorySeparatorChar) + 1) + "images.iml";

            FileInfo myImg0File = new FileInfo(img0File);
            FileInfo myImg1File = new FileInfo(img1File);
            FileInfo myImlFile = new FileInfo(imlFile);

            // A flag of 1 means that file is not written. It is set when the user declines to
            // overwrite the file, and for the camera files also once they have been written.
            int flagImg0 = 0, flagImg1 = 0, flagIml = 0;

            // Answering Yes leaves the flag at 0, so the existing file is overwritten.
            if (myImg0File.Exists)
                if (MessageBox.Show("File \"camera0.cal\" already exists", "Alert", MessageBoxButtons.YesNo) == DialogResult.No)
                    flagImg0 = 1;

            if (myImg1File.Exists)
                if (MessageBox.Show("File \"camera1.cal\" already exists", "Alert", MessageBoxButtons.YesNo) == DialogResult.No)
                    flagImg1 = 1;

            if (myImlFile.Exists)
                if (MessageBox.Show("File \"images.iml\" already exists", "Alert", MessageBoxButtons.YesNo) == DialogResult.No)
                    flagIml = 1;

            using (StreamReader readReport = new StreamReader(reportFile))
            {
                Separator mySep = new Separator();
                string row1 = string.Empty, row2 = string.Empty, row3 = string.Empty, row4 = string.Empty;

                row1 = readReport.ReadLine();
                row2 = readReport.ReadLine();
                row3 = readReport.ReadLine();

                // Because | binds tighter than ||, the three length tests run only after all three
                // null tests are false, so Length is never read on null.
                if (row1 == null || row2 == null || row3 == null || row1.Length < 8 | row2.Length < 16 | row3.Length < 24)
                {
                    myMessage.UnrecognizedFormat();
                    return;
                }
                else
                {
                    row1 = row1.Substring(0, 8);
                    row2 = row2.Substring(0, 16);
                    row3 = row3.Substring(0, 24);
                    
                    // Each line must start with exactly these labels; otherwise nothing is
                    // written.
                    if (row1 != "Session:" | row2 != "Position Stream:" | row3 != "Local Coordinate System:")
                    {
                        myMessage.UnrecognizedFormat();
                        return;
                    }
                    else 
                    {
                        // If the user declined all three outputs, processing stops without any
                        // message.
                        if (flagImg0 != 0 & flagImg1 != 0 & flagIml != 0)
                        {
                            return;
                        }

                        // Skips to the column header line. Lines shorter than 8 characters are
                        // compared whole, and EndOfStream is tested first, so ReadLine always
                        // returns a line here.
                        while (row4 != "Frame ID" & !readReport.EndOfStream)
                        {
                            row4 = readReport.ReadLine();
                            if (row4.Length >= 8)
                            {
                                row4 = row4.Substring(0, 8);
                            }
                        }

                        // Reaching the end here means there is either no "Frame ID" line or no
                        // data after it; both are reported as unrecognized.
                        if (readReport.EndOfStream)
                        {
                            myMessage.UnrecognizedFormat();
                            return;
                        }
                        else
                        {
                            Image myImage;
                            Camera camera0 = new Camera(), camera1 = new Camera();
                            Calculation myTerraPhoto = new Calculation();
                            WriteFile myWrite = new WriteFile();

                            // The header truncates images.iml once; every image block after it is
                            // appended.
                            if (flagIml == 0)
                            {
                                myWrite.CreateImlHeader(imlFile);
                            }

                            // FirstRow stays 0 until the first image fixes the coordinate system.
                            // hemisphere becomes 1 at the first row with a negative ECEF Z and is
                            // not reset afterwards.
                            int correctImages = 0, wrongImages = 0, FirstRow = 0, hemisphere = 0;
                            string[] cS = new string[2];

                            while (!readReport.EndOfStream)
                            {
                                // Snapshot of the count, so the catch below can tell whether this
                                // row's image was already counted.
                                int imported = correctImages;
                                try
                                {
                                    // Columns used: 0 name, 1 camera index, 2–4 ECEF X, Y, Z,
                                    // 11–13 omega, phi, kappa, 20 date, 21 time, and 22–30
                                    // calibration values for camera rows. Spaces are stripped so
                                    // padded numbers parse, and a row that is too short throws
                                    // IndexOutOfRangeException into the general catch.
                                    String[] substrings = readReport.ReadLine().Split('\t');
                                    for (int i = 0; i < substrings.Length; i++)
                                    {
                                        substrings[i] = substrings[i].Replace(" ", string.Empty);
                                    }

                                    if (flagIml == 0)
                                    {
                                        if (mySep.StrToDouble(substrings[4]) < 0)
                                            hemisphere = 1;
                                        myImage.Name = substrings[0];
                                        myImage.Camera = substrings[1];
                                        myImage.Xecef = substrings[2];
                                        myImage.Yecef = substrings[3];
                                        myImage.Zecef = substrings[4];
                                        myImage.Omega = substrings[11];
                                        myImage.Phi = substrings[12];
                                        myImage.Kappa = substrings[13];
                                        myImage.Date = substrings[20];
                                        myImage.Time = substrings[21];
                                        myImage.gpsTime = string.Empty;


                                        // Parse errors in the converted fields throw from here,
                                        // before the block is written or counted.
                                        myImage = myTerraPhoto.ImageParam(myImage, hemisphere);

                                        myWrite.CreateIml(myImage, imageExtention, imlFile);

                                        correctImages++;


                                        // The coordinate system for the summary comes from the
                                        // first imported image only.
                                        if (FirstRow == 0)
                                        {
                                            Coordinates myCoord = new Coordinates();

                                            double[] xyz = new double[3];

                                            xyz[0] = mySep.StrToDouble(substrings[2]);
                                            xyz[1] = mySep.StrToDouble(substrings[3]);
                                            xyz[2] = mySep.StrToDouble(substrings[4]);

                                            double[] llh = myCoord.XyzToLlh(xyz);

                                            // The raw ECEF Z, not the latitude, decides the
                                            // hemisphere string.
                                            cS = myCoord.CoordSystem(llh[0], xyz[2]);                                            
                                            FirstRow = 1;
                                        }

                                        
                                    }

                                    // Runs even when images.iml was declined. camera0.cal comes
                                    // from the first row with camera index "0", and because the
                                    // flag is set before conversion, only that row is tried.
                                    if (flagImg0 == 0 & substrings[1] == "0")
                                    {
                                        camera0.CameraIndex = substrings[1];
                                        camera0.Height = substrings[22];
                                        camera0.Width = substrings[23];
                                        camera0.Focus = substrings[24];
                                        camera0.Dx = substrings[25];
                                        camera0.Dy = substrings[26];
                                        camera0.K1 = substrings[27];
                                        camera0.K2 = substrings[28];
                                        camera0.P1 = substrings[29];
                                        camera0.P2 = substrings[30];

                                        flagImg0 = 1;
                                        
                                        camera0 = myTerraPhoto.CameraParam(camera0);

                                        myWrite.CreateCamera(camera0, img0File);

                                    }

                                    // Same as camera 0, using the first row with index "1".
                                    if (flagImg1 == 0 & substrings[1] == "1")
                                    {
                                        camera1.CameraIndex = substrings[1];
                                        camera1.Height = substrings[22];
                                        camera1.Width = substrings[23];
                                        camera1.Focus = substrings[24];
                                        camera1.Dx = substrings[25];
                                        camera1.Dy = substrings[26];
                                        camera1.K1 = substrings[27];
                                        camera1.K2 = substrings[28];
                                        camera1.P1 = substrings[29];
                                        camera1.P2 = substrings[30];

                                        flagImg1 = 1;

                                        camera1 = myTerraPhoto.CameraParam(camera1);

                                        myWrite.CreateCamera(camera1, img1File);

                                    }
                                }
                                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                                {
                                    MessageBox.Show(ex.Message, "Alert");
                                    return;
                                }
                                catch (Exception)
                                {
                                    // Any other error counts the row as ignored, unless its image
                                    // was already written, as when only its camera columns failed.
                                    if (correctImages == imported)
                                        wrongImages++;
                                }
                            }
                            // The summary shows the report's folder as the result folder.
                            myMessage.FinalMessage(correctImages, wrongImages, reportFile.Remove(reportFile.LastIndexOf(Path.DirectorySeparatorChar) + 1), cS);
                        }
                    }
                }
            }
        }
    }
}
