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
            // Both planes become rotations from WorldXY before slerping. Percent 0 gives from and
            // 1 gives to, and values outside 0..1 are not clamped here.
            Quaternion q = QuatCommon.GetSlerpQuat(Quaternion.Rotation(Plane.WorldXY, from), Quaternion.Rotation(Plane.WorldXY, to), percent);
            q.GetRotation(out Plane plane);
            // The origin moves linearly: from (0,0,0) to (100,0,0) at 0.25 gives (25,0,0).
            plane.Origin = from.Origin + (to.Origin - from.Origin) * percent;
            return plane;
        }

        /// <summary>
        /// Text of a plane: origin and the Z-Y-X Euler angles [deg] of its axes (the KUKA A, B, C), "x,y,z,a,b,c"
        /// </summary>
        public static string ToFurobUVW(this Plane plane)
        {
            Pos_XYZ_Euler_ZYX_KUKA p = Pos_XYZ_Euler_ZYX_KUKA.TransfromToXYZABC_KUKA(Transform.ChangeBasis(plane, Plane.WorldXY));
            // Invariant culture keeps a dot as the decimal separator, so the commas stay field
            // separators. Three decimals round 12.34567 to 12.346.
            return string.Format(CultureInfo.InvariantCulture, "{0:0.###},{1:0.###},{2:0.###},{3:0.###},{4:0.###},{5:0.###}", p.X_mm, p.Y_mm, p.Z_mm, p.A, p.B, p.C);
        }
    }
}
