// Stand-in for RhinoCommon's Rhino.Geometry.Vector3d: a 3D vector with its arithmetic.
using System;

namespace Rhino.Geometry
{
    [Serializable]
    public struct Vector3d : IEquatable<Vector3d>
    {
        internal double m_x, m_y, m_z;

        public Vector3d(double x, double y, double z) { m_x = x; m_y = y; m_z = z; }

        public double X { get { return m_x; } set { m_x = value; } }
        public double Y { get { return m_y; } set { m_y = value; } }
        public double Z { get { return m_z; } set { m_z = value; } }

        public static Vector3d Zero => new Vector3d(0, 0, 0);
        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public static Vector3d Unset => new Vector3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue);

        public double Length => Math.Sqrt(m_x * m_x + m_y * m_y + m_z * m_z);
        public double SquareLength => m_x * m_x + m_y * m_y + m_z * m_z;
        public bool IsValid => RhinoMath.IsValidDouble(m_x) && RhinoMath.IsValidDouble(m_y) && RhinoMath.IsValidDouble(m_z);

        /// <summary>Scales the vector to length 1; false for a zero vector.</summary>
        public bool Unitize()
        {
            double l = Length;
            if (l <= 0 || double.IsNaN(l)) return false;
            m_x /= l; m_y /= l; m_z /= l;
            return true;
        }

        public void Transform(Transform xform)
        {
            double x = xform.M00 * m_x + xform.M01 * m_y + xform.M02 * m_z;
            double y = xform.M10 * m_x + xform.M11 * m_y + xform.M12 * m_z;
            double z = xform.M20 * m_x + xform.M21 * m_y + xform.M22 * m_z;
            m_x = x; m_y = y; m_z = z;
        }

        /// <summary>Sets this vector to a unit vector perpendicular to <paramref name="other"/>.</summary>
        public bool PerpendicularTo(Vector3d other)
        {
            double ax = Math.Abs(other.m_x), ay = Math.Abs(other.m_y), az = Math.Abs(other.m_z);
            Vector3d v;
            if (ax <= ay && ax <= az) v = new Vector3d(0, -other.m_z, other.m_y);
            else if (ay <= az) v = new Vector3d(-other.m_z, 0, other.m_x);
            else v = new Vector3d(-other.m_y, other.m_x, 0);
            // Unitizing makes the result length 1, unlike RhinoCommon, whose PerpendicularTo
            // leaves the perpendicular unscaled. A zero or NaN-length candidate returns false
            // before the assignment below, so this vector keeps its old value.
            if (!v.Unitize()) return false;
            this = v;
            return true;
        }

        public static Vector3d CrossProduct(Vector3d a, Vector3d b) =>
            new Vector3d(a.m_y * b.m_z - a.m_z * b.m_y, a.m_z * b.m_x - a.m_x * b.m_z, a.m_x * b.m_y - a.m_y * b.m_x);

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.m_x + b.m_x, a.m_y + b.m_y, a.m_z + b.m_z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.m_x - b.m_x, a.m_y - b.m_y, a.m_z - b.m_z);
        public static double operator *(Vector3d a, Vector3d b) => a.m_x * b.m_x + a.m_y * b.m_y + a.m_z * b.m_z;
        public static Vector3d operator *(Vector3d v, double t) => new Vector3d(v.m_x * t, v.m_y * t, v.m_z * t);
        public static Vector3d operator *(double t, Vector3d v) => v * t;
        public static Vector3d operator /(Vector3d v, double t) => new Vector3d(v.m_x / t, v.m_y / t, v.m_z / t);
        public static Vector3d operator *(Transform t, Vector3d v) { v.Transform(t); return v; }
        public static bool operator ==(Vector3d a, Vector3d b) => a.m_x == b.m_x && a.m_y == b.m_y && a.m_z == b.m_z;
        public static bool operator !=(Vector3d a, Vector3d b) => !(a == b);

        public bool Equals(Vector3d other) => this == other;
        public override bool Equals(object obj) => obj is Vector3d v && this == v;
        public override int GetHashCode() => m_x.GetHashCode() ^ (m_y.GetHashCode() * 397) ^ (m_z.GetHashCode() * 7919);
        public bool EpsilonEquals(Vector3d other, double epsilon) => Math.Abs(m_x - other.m_x) <= epsilon && Math.Abs(m_y - other.m_y) <= epsilon && Math.Abs(m_z - other.m_z) <= epsilon;
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2}", m_x, m_y, m_z);
    }
}
