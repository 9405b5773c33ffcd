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
            q.GetRotation(out Transform rotation);
            rotation.GetYawPitchRoll(out double yaw, out double pitch, out double roll);
            // Rhino's out order is yaw, pitch, roll; the array is reversed to roll, pitch, yaw.
            return new double[] { roll, pitch, yaw };
        }
    }
}
