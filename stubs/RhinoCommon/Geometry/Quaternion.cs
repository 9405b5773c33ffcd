// Stand-in for RhinoCommon's Rhino.Geometry.Quaternion: q = a + b*i + c*j + d*k, with rotation conversions.
using System;

namespace Rhino.Geometry
{
    [Serializable]
    public struct Quaternion : IEquatable<Quaternion>
    {
        double m_a, m_b, m_c, m_d;

        public Quaternion(double a, double b, double c, double d) { m_a = a; m_b = b; m_c = c; m_d = d; }

        public double A { get { return m_a; } set { m_a = value; } }
        public double B { get { return m_b; } set { m_b = value; } }
        public double C { get { return m_c; } set { m_c = value; } }
        public double D { get { return m_d; } set { m_d = value; } }

        public double Length => Math.Sqrt(m_a * m_a + m_b * m_b + m_c * m_c + m_d * m_d);

        public bool Unitize()
        {
            double l = Length;
            if (l <= 0 || double.IsNaN(l)) return false;
            m_a /= l; m_b /= l; m_c /= l; m_d /= l;
            return true;
        }

        /// <summary>Unit quaternion for the rotation that takes plane0's axes onto plane1's.</summary>
        public static Quaternion Rotation(Plane plane0, Plane plane1)
        {
            Quaternion q = new Quaternion();
            q.SetRotation(plane0, plane1);
            return q;
        }

        public void SetRotation(Plane plane0, Plane plane1)
        {
            this = FromMatrix(Transform.PlaneToPlane(plane0, plane1));
        }

        /// <summary>Unit quaternion for the rotation part of a transform (Shepperd's method).</summary>
        static Quaternion FromMatrix(Transform m)
        {
            double tr = m.M00 + m.M11 + m.M22;
            Quaternion q;
            if (tr > 0)
            {
                double s = Math.Sqrt(tr + 1.0) * 2;
                q = new Quaternion(0.25 * s, (m.M21 - m.M12) / s, (m.M02 - m.M20) / s, (m.M10 - m.M01) / s);
            }
            else if (m.M00 > m.M11 && m.M00 > m.M22)
            {
                double s = Math.Sqrt(1.0 + m.M00 - m.M11 - m.M22) * 2;
                q = new Quaternion((m.M21 - m.M12) / s, 0.25 * s, (m.M01 + m.M10) / s, (m.M02 + m.M20) / s);
            }
            else if (m.M11 > m.M22)
            {
                double s = Math.Sqrt(1.0 + m.M11 - m.M00 - m.M22) * 2;
                q = new Quaternion((m.M02 - m.M20) / s, (m.M01 + m.M10) / s, 0.25 * s, (m.M12 + m.M21) / s);
            }
            else
            {
                double s = Math.Sqrt(1.0 + m.M22 - m.M00 - m.M11) * 2;
                q = new Quaternion((m.M10 - m.M01) / s, (m.M02 + m.M20) / s, (m.M12 + m.M21) / s, 0.25 * s);
            }
            q.Unitize();
            return q;
        }

        /// <summary>Rotation matrix of this quaternion (unitized first); false for the zero quaternion.</summary>
        public bool GetRotation(out Transform xform)
        {
            Quaternion q = this;
            if (!q.Unitize()) { xform = Transform.Identity; return false; }
            double a = q.m_a, b = q.m_b, c = q.m_c, d = q.m_d;
            xform = Transform.Identity;
            xform.M00 = 1 - 2 * (c * c + d * d); xform.M01 = 2 * (b * c - a * d); xform.M02 = 2 * (b * d + a * c);
            xform.M10 = 2 * (b * c + a * d); xform.M11 = 1 - 2 * (b * b + d * d); xform.M12 = 2 * (c * d - a * b);
            xform.M20 = 2 * (b * d - a * c); xform.M21 = 2 * (c * d + a * b); xform.M22 = 1 - 2 * (b * b + c * c);
            return true;
        }

        /// <summary>The rotated world frame: a plane at the world origin whose axes are the rotated X, Y, Z.</summary>
        public bool GetRotation(out Plane plane)
        {
            if (!GetRotation(out Transform x)) { plane = Plane.WorldXY; return false; }
            plane = new Plane
            {
                Origin = Point3d.Origin,
                XAxis = new Vector3d(x.M00, x.M10, x.M20),
                YAxis = new Vector3d(x.M01, x.M11, x.M21),
                ZAxis = new Vector3d(x.M02, x.M12, x.M22),
            };
            return true;
        }

        /// <summary>Angle (radians) and axis of the rotation.</summary>
        public bool GetRotation(out double angle, out Vector3d axis)
        {
            Quaternion q = this;
            if (!q.Unitize()) { angle = 0; axis = Vector3d.ZAxis; return false; }
            double s = Math.Sqrt(q.m_b * q.m_b + q.m_c * q.m_c + q.m_d * q.m_d);
            angle = 2 * Math.Atan2(s, q.m_a);
            axis = s > 0 ? new Vector3d(q.m_b / s, q.m_c / s, q.m_d / s) : Vector3d.ZAxis;
            return true;
        }

        public static bool operator ==(Quaternion p, Quaternion q) => p.m_a == q.m_a && p.m_b == q.m_b && p.m_c == q.m_c && p.m_d == q.m_d;
        public static bool operator !=(Quaternion p, Quaternion q) => !(p == q);

        public bool Equals(Quaternion other) => this == other;
        public override bool Equals(object obj) => obj is Quaternion q && this == q;
        public override int GetHashCode() => m_a.GetHashCode() ^ m_b.GetHashCode() ^ m_c.GetHashCode() ^ m_d.GetHashCode();
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2},{3}", m_a, m_b, m_c, m_d);
    }
}
