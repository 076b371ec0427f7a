/*
 * Builds the omega-phi-kappa rotation matrix from angles in degrees, using the same formulas as
 * Angles.OPKToMatrix. The caller's array is overwritten with radians, and R is the product of
 * rotations about x, y and z in that order.
 */
using System;

namespace VM_OPKToHPR
{
    class AngToMatrix
    {
        public double[,] AToM (double[] ang)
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
    }
}
