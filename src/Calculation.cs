/*
 * Converts one report row's camera or image values, kept as strings, into the forms the TerraPhoto
 * files use: scaled lens terms for a camera, and for an image a UTM position, heading, pitch and
 * roll, and seconds-of-week time.
 */
using System;

namespace VM_to_TerraPhoto
{
    class Calculation
    {
        /// <summary>
        /// result is declared without new, so every Camera field is assigned before it is returned.
        /// </summary>
        public Camera CameraParam(Camera input)
        {
            Separator mySep = new Separator();
            Camera result;

            result.CameraIndex = input.CameraIndex;
            result.Height = input.Height;
            result.Width = input.Width;
            // Focus is negated as text by prefixing a minus sign.
            result.Focus = "-" + input.Focus;
            result.Dx = input.Dx;
            result.Dy = input.Dy;
            // K1 is divided by focus squared and K2 by focus to the fourth, then written in E
            // notation: K1 = 2 with focus 100 gives 0.0002, shown as 2.000000E-004.
            result.K1 = String.Format("{0:E}", (mySep.StrToDouble(input.K1)/Math.Pow(mySep.StrToDouble(input.Focus),2)));
            result.K2 = String.Format("{0:E}", (mySep.StrToDouble(input.K2) / Math.Pow(mySep.StrToDouble(input.Focus), 4)));
            result.P1 = "0.000000E+000";
            result.P2 = "0.000000E+000";

            return result;                                                // I make notation conversion
        }
        public Image ImageParam (Image input, int hemisphere)
        {
            Coordinates myCoord = new Coordinates();
            Image result;
            Separator mySep = new Separator();
            Angles myAng = new Angles();

            double[] ecef = new double[3];
            double[] opk = new double[3];
            
            ecef[0] = mySep.StrToDouble(input.Xecef);
            ecef[1] = mySep.StrToDouble(input.Yecef);
            ecef[2] = mySep.StrToDouble(input.Zecef);

            opk[0] = mySep.StrToDouble(input.Omega);
            opk[1] = mySep.StrToDouble(input.Phi);
            opk[2] = mySep.StrToDouble(input.Kappa);

            double[] enz = myCoord.XyzToEnz(ecef);                         // Make a coordinate transformation from ECEF to UTM

            // A hemisphere value of 1 adds a 10,000,000 m false northing, so southern northings
            // are not negative.
            if (hemisphere ==1 )                                               
                {
                enz[1] = enz[1] + 10000000;
                }

            double[] hpr = myAng.OPKToHPR(opk, ecef);                      // Make a trasformation from OPK to HPR

            // Date must be year-month-day and Time hours:minutes:seconds; a malformed part throws,
            // and Processing counts that row as ignored.
            string[] subs = input.Date.Split('-');                         // Calculate GPS time
            string[] subs1 = input.Time.Split(':');
            int year = int.Parse(subs[0]);
            int month = int.Parse(subs[1]);
            int day = int.Parse(subs[2]);
            DateTime cd = new DateTime(year, month, day);
            int gpsDays = Convert.ToInt32(cd.DayOfWeek);                     // gpsDays: Sunday (0), Monday(1), .... Saturday(6)
            // Seconds since the start of the GPS week, Sunday 0:00: a Tuesday at 10:30:15 gives 2
            // × 86400 + 37815 = 210615.
            double gpsTime = gpsDays * 24 * 60 * 60 + mySep.StrToDouble(subs1[0]) * 3600 + mySep.StrToDouble(subs1[1]) * 60 + mySep.StrToDouble(subs1[2]);

            result.Name = input.Name;
            result.Camera = input.Camera;
            // From here the X, Y and Z fields hold easting, northing and height, and Omega, Phi
            // and Kappa hold heading, pitch and roll. Convert.ToString follows the current
            // culture, which is why WriteFile swaps commas for dots.
            result.Xecef = Convert.ToString(enz[0]);
            result.Yecef = Convert.ToString(enz[1]);
            result.Zecef = Convert.ToString(enz[2]);
            result.Omega = Convert.ToString(hpr[0]);
            result.Phi = Convert.ToString(hpr[1]);
            result.Kappa = Convert.ToString(hpr[2]);
            result.Date = input.Date;
            result.Time = input.Time;
            result.gpsTime = Convert.ToString(gpsTime);

            return result;
        }
    }
}
