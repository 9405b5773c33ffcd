/*
 * Degree-to-radian conversion for Pose_mm_AndId: 180 degrees gives π.
 */
using System;

namespace EltaFen
{
    public partial class Pose_mm_AndId
    {
        private static double degreesToRadians(double degrees)
        {
            return degrees * (Math.PI / 180.0);
        }
    }
}
