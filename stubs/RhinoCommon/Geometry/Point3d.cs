// Stand-in for RhinoCommon's Rhino.Geometry.Point3d: a point in 3D space (x, y, z) with its arithmetic.
using System;

namespace Rhino.Geometry
{
    /// <summary>
    /// Only some operators exist here; RhinoCommon also defines Point3d + Point3d, Point3d -
    /// Vector3d and division by a number.
    /// </summary>
    [Serializable]
    public struct Point3d : IEquatable<Point3d>
    {
        internal double m_x, m_y, m_z;

        public Point3d(double x, double y, double z) { m_x = x; m_y = y; m_z = z; }
        public Point3d(Vector3d v) : this(v.X, v.Y, v.Z) { }
        public Point3d(Point3d p) : this(p.X, p.Y, p.Z) { }

        public double X { get { return m_x; } set { m_x = value; } }
        public double Y { get { return m_y; } set { m_y = value; } }
        public double Z { get { return m_z; } set { m_z = value; } }

        public static Point3d Origin => new Point3d(0, 0, 0);
        public static Point3d Unset => new Point3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);
        public bool IsValid => RhinoMath.IsValidDouble(m_x) && RhinoMath.IsValidDouble(m_y) && RhinoMath.IsValidDouble(m_z);

        public double DistanceTo(Point3d other) => (this - other).Length;

        public void Transform(Transform xform)
        {
            double w = xform.M30 * m_x + xform.M31 * m_y + xform.M32 * m_z + xform.M33;
            if (w == 0) w = 1;
            double x = (xform.M00 * m_x + xform.M01 * m_y + xform.M02 * m_z + xform.M03) / w;
            double y = (xform.M10 * m_x + xform.M11 * m_y + xform.M12 * m_z + xform.M13) / w;
            double z = (xform.M20 * m_x + xform.M21 * m_y + xform.M22 * m_z + xform.M23) / w;
            m_x = x; m_y = y; m_z = z;
        }

        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.m_x + v.X, p.m_y + v.Y, p.m_z + v.Z);
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.m_x - b.m_x, a.m_y - b.m_y, a.m_z - b.m_z);
        public static Point3d operator *(Point3d p, double t) => new Point3d(p.m_x * t, p.m_y * t, p.m_z * t);
        public static bool operator ==(Point3d a, Point3d b) => a.m_x == b.m_x && a.m_y == b.m_y && a.m_z == b.m_z;
        public static bool operator !=(Point3d a, Point3d b) => !(a == b);
        public static implicit operator Point3d(Point3f p) => new Point3d(p.X, p.Y, p.Z);

        public bool Equals(Point3d other) => this == other;
        public override bool Equals(object obj) => obj is Point3d p && this == p;
        public override int GetHashCode() => m_x.GetHashCode() ^ (m_y.GetHashCode() * 397) ^ (m_z.GetHashCode() * 7919);
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2}", m_x, m_y, m_z);
    }
}
