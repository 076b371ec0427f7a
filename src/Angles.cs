/*
 * Turns omega, phi and kappa in degrees, for a camera at an ECEF position, into heading, pitch and
 * roll in degrees referred to UTM grid north. OPKToHPR runs the chain: Coordinates supplies
 * longitude, latitude and the zone's central meridian, and MeridianConvergence turns them into a
 * convergence angle. OPKToMatrix then builds the rotation matrix, and MatrixToHPR reads the three
 * angles back out of it.
 */
using System;

namespace VM_to_TerraPhoto
{
    class Angles
    {
        /// <summary>
        /// Overwrites the caller's array with radians, then fills R as the product of rotations
        /// about x by omega, y by phi and z by kappa, in that order.
        /// </summary>
        public double[,] OPKToMatrix(double[] ang)
        {
            double[,] R = new double[3, 3];
            ang[0] = ang[0] * Math.PI / 180;
            ang[1] = ang[1] * Math.PI / 180;
            ang[2] = ang[2] * Math.PI / 180;

            R[0, 0] = Math.Cos(ang[1]) * Math.Cos(ang[2]);
            R[0, 1] = -1 * Math.Cos(ang[1]) * Math.Sin(ang[2]);
            R[0, 2] = Math.Sin(ang[1]);
            R[1, 0] = Math.Sin(ang[0]) * Math.Sin(ang[1]) * Math.Cos(ang[2]) + Math.Cos(ang[0]) * Math.Sin(ang[2]);
            R[1, 1] = -1 * Math.Sin(ang[0]) * Math.Sin(ang[1]) * Math.Sin(ang[2]) + Math.Cos(ang[0]) * Math.Cos(ang[2]);
            R[1, 2] = -1 * Math.Sin(ang[0]) * Math.Cos(ang[1]);
            R[2, 0] = -1 * Math.Cos(ang[0]) * Math.Sin(ang[1]) * Math.Cos(ang[2]) + Math.Sin(ang[0]) * Math.Sin(ang[2]);
            R[2, 1] = Math.Cos(ang[0]) * Math.Sin(ang[1]) * Math.Sin(ang[2]) + Math.Sin(ang[0]) * Math.Cos(ang[2]);
            R[2, 2] = Math.Cos(ang[0]) * Math.Cos(ang[1]);

            return R;
        }
        public double[] MatrixToHPR (double[,] mat, double convergence)
        {
            double[] HPR = new double[3];

            // Convergence is in radians and is added before the sign flip and the degree
            // conversion; the identity matrix with zero convergence gives 0 for all three angles.
            HPR[0] = -1 * (Math.Atan2(-1 * mat[0, 1], mat[1, 1]) + convergence) * 180 / Math.PI;
            // Same value as the arcsine of mat[2,1].
            HPR[1] = Math.Atan2(mat[2, 1], Math.Sqrt(1 - Math.Pow(mat[2, 1], 2))) * 180 / Math.PI;
            HPR[2] = Math.Atan2(-1 * mat[2, 0], mat[2, 2]) * 180 / Math.PI;

            return HPR;
        }
        /// <summary>
        /// Takes radians, with longitude in llh[0] and latitude in llh[1]; a point on the central
        /// meridian gives 0.
        /// </summary>
        public double MeridianConvergence(double[] llh, double CentralMeridian)
        {
            double param1 = Math.Tan(llh[0] - CentralMeridian);
            double param2 = Math.Sin(llh[1]);

            double convergence = Math.Atan(param1 * param2);

            return convergence;
        }
        public double[] OPKToHPR(double[] opk, double[] xyz)
        {
            Coordinates myCoord = new Coordinates();

            double[] llh = myCoord.XyzToLlh(xyz);

            double CentralM = myCoord.CentralMeridian(llh[0]);
            double convergence = MeridianConvergence(llh, CentralM);

            double[,] R = OPKToMatrix(opk);
            double[] HPR = MatrixToHPR(R, convergence);

            return HPR;
        }
    }
}
