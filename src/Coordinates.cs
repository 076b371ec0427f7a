/*
 * Converts WGS84 ECEF coordinates to UTM. XyzToLlh gives geodetic longitude and latitude in
 * radians and height in metres. LlhToUtm projects them with transverse Mercator series around the
 * zone central meridian that CentralMeridian picks, and XyzToEnz chains the two steps. CoordSystem
 * names the zone and hemisphere for the summary message.
 */
using System;

namespace VM_to_TerraPhoto
{
    class Coordinates
    {
        const double k0 = 0.9996;
        const double wgs84A = 6378137.0;
        const double wgs84F = 0.0033528106647474805;
        const double wgs84B = wgs84A * (1 - wgs84F);
        /// <summary>
        /// First eccentricity of the ellipsoid; wgs84Es below is the second eccentricity.
        /// </summary>
        double wgs84E = Math.Sqrt(wgs84F * (2 - wgs84F));
        double wgs84Es = Math.Sqrt((wgs84A * wgs84A - wgs84B * wgs84B) / (wgs84B * wgs84B));

        /// <summary>
        /// Closed-form Bowring conversion from ECEF to geodetic; returns [longitude, latitude,
        /// height] with the angles in radians.
        /// </summary>
        public double[] XyzToLlh(double[] xyz)
        {
            double[] llh = new double[3];
            double p = Math.Sqrt(xyz[0] * xyz[0] + xyz[1] * xyz[1]);
            double theta = Math.Atan(xyz[2] * wgs84A / p / wgs84B);
            double longitude = Math.Atan2(xyz[1], xyz[0]);
            double latitude = Math.Atan((xyz[2] + (wgs84Es * wgs84Es) * wgs84B * Math.Pow(Math.Sin(theta), 3)) / (p - (wgs84E * wgs84E) * wgs84A * Math.Pow(Math.Cos(theta), 3)));
            double N = wgs84A / Math.Sqrt(1 - (wgs84E * wgs84E) * Math.Pow(Math.Sin(latitude), 2));
            double height = p / Math.Cos(latitude) - N;
            
            llh[0] = longitude;
            llh[1] = latitude;
            llh[2] = height;
            
            return llh;
        }
        public double[] LlhToUtm(double[] llh)
        {
            double[] utm = new double[3];

            // Calculte the Central Meridian from the Longitude.
            double CentralMer = CentralMeridian(llh[0]);
            // Radius of curvature in prime vertical
            double N = wgs84A / Math.Sqrt(1 - (wgs84E * wgs84E) * Math.Sin(llh[1]) * Math.Sin(llh[1]));
            // Easting value false
            double EFE = 0;
            
            double eta = (wgs84Es) * (wgs84Es) * Math.Pow(Math.Cos(llh[1]), 2);
            
            // Longitude offset from the central meridian scaled by cos(latitude); this is the
            // small parameter the series below expands in.
            double Os = (llh[0] - CentralMer) * Math.Cos(llh[1]);

            // Coefficients of the meridian arc length series in powers of the first eccentricity,
            // used to compute m.
            double A0 = 1 - Math.Pow(wgs84E, 2) / 4 - 3 * Math.Pow(wgs84E, 4) / 64 - 5 * Math.Pow(wgs84E, 6) / 256;
            double A2 = 3 * Math.Pow(wgs84E, 2) / 8 + 3 * Math.Pow(wgs84E, 4) / 32 + 45 * Math.Pow(wgs84E, 6) / 1024;
            double A4 = 15 * Math.Pow(wgs84E, 4) / 256 + 45 * Math.Pow(wgs84E, 6) / 1024;
            double A6 = 35 * Math.Pow(wgs84E, 6) / 3072;

            //Calcula la longitud del arco de meridiano
            double m = wgs84A * (A0 * llh[1] - A2 * Math.Sin(llh[1] * 2) + A4 * Math.Sin(llh[1] * 4) - A6 * Math.Sin(llh[1] * 6));

            double xi1 = Os + (1 - Math.Pow(Math.Tan(llh[1]), 2) + eta) * Math.Pow(Os, 3) / 6;
            double xi2 = (5 - 18 * Math.Pow(Math.Tan(llh[1]), 2) + Math.Pow(Math.Tan(llh[1]), 4) + 72 * eta - 58 * Math.Pow(wgs84Es, 2)) * Math.Pow(Os, 5) / 120;
            double xi3 = Math.Pow(Os, 2) / 2;
            double xi4 = (5 - Math.Pow(Math.Tan(llh[1]), 2) + 9 * eta + 4 * Math.Pow(eta, 2)) * Math.Pow(Os, 4) / 24;
            double xi5 = (61 - 58 * Math.Pow(Math.Tan(llh[1]), 2) + Math.Pow(Math.Tan(llh[1]), 4) + 600 * eta - 330 * Math.Pow(wgs84Es, 2)) * Math.Pow(Os, 6) / 720;

            // Easting gets the 500,000 m false easting. Northing has none, so it stays negative
            // south of the equator until Calculation.ImageParam adds 10,000,000.
            utm[0] = k0 * N * (xi1 + xi2) + 500000;
            utm[1] = k0 * (m - EFE + N * Math.Tan(llh[1]) * (xi3 + xi4 + xi5));
            utm[2] = llh[2];
            
            return utm;
        }
        /// <summary>
        /// Takes longitude in radians and returns the central meridian in radians. It truncates
        /// toward zero and then adds or subtracts 3 degrees: 14.5° gives 12 + 3 = 15°, and -14.5°
        /// gives -12 - 3 = -15°.
        /// </summary>
        public double CentralMeridian (double Longitude)
        {
            double center = Math.Truncate(Longitude * 180 / Math.PI / 6) * 6;

            if (Longitude >= 0)
            {
                center = (center + 3) * Math.PI / 180;
            }
            else
            {
                center = (center - 3) * Math.PI / 180;
            }
            
            return center;
        }
        public double[] XyzToEnz(double[] xyz)
        {
            double[] llh = XyzToLlh(xyz);
            double[] utm = LlhToUtm(llh);
            return utm;
        }
        public string[] CoordSystem (double Longitude, double z)
        {
            string[] CoordSys = new string[2];
            int CentralMer;

            // The hemisphere follows the sign of z, which Processing passes as the ECEF Z
            // coordinate.
            if (z >= 0)
            {
                CoordSys[1] = "North";
            }
            else
            {
                CoordSys[1] = "South";
            }

            // Rounding removes the error from the radian round trip. The zone is (CM + 3) / 6 + 30
            // in integer arithmetic, so 15° gives zone 33 and -15° gives zone 28.
            CentralMer = Convert.ToInt32(Math.Round(CentralMeridian(Longitude) * 180 / Math.PI));
            CoordSys[0] = Convert.ToString((CentralMer + 3) / 6 + 30);

            return CoordSys;
        }
    }
}
