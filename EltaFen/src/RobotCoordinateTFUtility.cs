using System;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// The fixed frames of the robots' chains.
    /// </summary>
    public static class RobotCoordinateTFUtility
    {
        /// <summary>the UR base: world [mm, Z up] to the frame of joint 1 [m, joint 1 turning about its Y axis]</summary>
        public static Transform TF00
        {
            // Multiply applies the right operand first: a π/2 rotation about world X at the
            // origin, then a uniform scale of 1000 about the origin. A new transform is built on
            // each read.
            get { return Transform.Multiply(Transform.Scale(Point3d.Origin, 1000.0), Transform.Rotation(Math.PI / 2, Vector3d.XAxis, Point3d.Origin)); }
        }
    }
}
