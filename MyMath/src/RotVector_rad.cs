using System;

namespace MyMath
{
    /// <summary>
    /// Rotation vector: rotation about the X, Y and Z axes [rad]
    /// </summary>
    [Serializable]
    public struct RotVector_rad
    {
        /// <summary>
        /// Angles are kept as given in radians, with no wrapping or range check.
        /// </summary>
        public double A_rad;
        public double B_rad;
        public double C_rad;

        public RotVector_rad(double a_rad, double b_rad, double c_rad)
        {
            this.A_rad = a_rad;
            this.B_rad = b_rad;
            this.C_rad = c_rad;
        }
    }
}
