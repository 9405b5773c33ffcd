using System;
using Rhino.Geometry;

namespace MyMath
{
    public static class MyMaths3D
    {
        /// <summary>
        /// Euler angles of a unit quaternion [rad]: { roll about X, pitch about Y, yaw about Z }, rotation = Rz(yaw)·Ry(pitch)·Rx(roll)
        /// </summary>
        public static double[] ToEulerAngles(Quaternion q)
        {
            double w = q.A, x = q.B, y = q.C, z = q.D;
            double roll = Math.Atan2(2 * (w * x + y * z), 1 - 2 * (x * x + y * y));
            double pitch = Math.Asin(Math.Max(-1.0, Math.Min(1.0, 2 * (w * y - z * x))));
            double yaw = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (y * y + z * z));
            return new double[] { roll, pitch, yaw };
        }
    }
}
