using System;
using System.Globalization;
using MyCore;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// Interpolation between two states of a command
    /// </summary>
    public static class UtilityF
    {
        /// <summary>
        /// Joint values at <paramref name="percent"/> (0..1) of the way from <paramref name="from"/> to <paramref name="to"/>
        /// </summary>
        public static JointValueGroup InterpolationJointValueGroup(JointValueGroup from, JointValueGroup to, double percent)
        {
            // MyCore's GetInterpolateJointGroup(g, p) asks each joint of g for the value p of the way from its joint in this group
            return from.GetInterpolateJointGroup(to, percent);
        }

        /// <summary>
        /// Plane at <paramref name="percent"/> (0..1) of the way from <paramref name="from"/> to <paramref name="to"/>: origin on the line between, orientation by quaternion slerp
        /// </summary>
        public static Plane InterpolationBetweenPlanes(Plane from, Plane to, double percent)
        {
            Quaternion q = QuatCommon.GetSlerpQuat(Quaternion.Rotation(Plane.WorldXY, from), Quaternion.Rotation(Plane.WorldXY, to), percent);
            q.GetRotation(out Plane plane);
            plane.Origin = from.Origin + (to.Origin - from.Origin) * percent;
            return plane;
        }

        /// <summary>
        /// Text of a plane: origin and the Z-Y-X Euler angles [deg] of its axes, "x,y,z,a,b,c"
        /// </summary>
        public static string ToFurobUVW(this Plane plane)
        {
            Vector3d x = plane.XAxis, y = plane.YAxis, z = plane.ZAxis;
            double a = Math.Atan2(x.Y, x.X) * 180.0 / Math.PI;
            double b = Math.Asin(Math.Max(-1.0, Math.Min(1.0, -x.Z))) * 180.0 / Math.PI;
            double c = Math.Atan2(y.Z, z.Z) * 180.0 / Math.PI;
            return string.Format(CultureInfo.InvariantCulture, "{0:0.###},{1:0.###},{2:0.###},{3:0.###},{4:0.###},{5:0.###}", plane.OriginX, plane.OriginY, plane.OriginZ, a, b, c);
        }
    }
}
