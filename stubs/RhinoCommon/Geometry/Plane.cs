// Stand-in for RhinoCommon's Rhino.Geometry.Plane: an oriented frame (origin and orthonormal X, Y, Z axes).
using System;

namespace Rhino.Geometry
{
    [Serializable]
    public struct Plane : IEquatable<Plane>
    {
        internal Point3d m_origin;
        internal Vector3d m_xaxis, m_yaxis, m_zaxis;

        /// <summary>Plane through an origin with the given normal; the X axis is an arbitrary perpendicular.</summary>
        public Plane(Point3d origin, Vector3d normal)
        {
            m_origin = origin;
            m_zaxis = normal;
            m_zaxis.Unitize();
            m_xaxis = new Vector3d();
            m_xaxis.PerpendicularTo(m_zaxis);
            m_yaxis = Vector3d.CrossProduct(m_zaxis, m_xaxis);
            m_yaxis.Unitize();
        }

        /// <summary>Plane from an origin, an X direction and a direction in the plane (Y is made orthogonal to X).</summary>
        public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection)
        {
            m_origin = origin;
            m_xaxis = xDirection;
            m_xaxis.Unitize();
            m_yaxis = yDirection - (yDirection * m_xaxis) * m_xaxis;
            m_yaxis.Unitize();
            m_zaxis = Vector3d.CrossProduct(m_xaxis, m_yaxis);
            m_zaxis.Unitize();
        }

        public Point3d Origin { get { return m_origin; } set { m_origin = value; } }
        public double OriginX { get { return m_origin.X; } set { m_origin.X = value; } }
        public double OriginY { get { return m_origin.Y; } set { m_origin.Y = value; } }
        public double OriginZ { get { return m_origin.Z; } set { m_origin.Z = value; } }
        public Vector3d XAxis { get { return m_xaxis; } set { m_xaxis = value; } }
        public Vector3d YAxis { get { return m_yaxis; } set { m_yaxis = value; } }
        public Vector3d ZAxis { get { return m_zaxis; } set { m_zaxis = value; } }

        public static Plane WorldXY => new Plane { m_origin = Point3d.Origin, m_xaxis = Vector3d.XAxis, m_yaxis = Vector3d.YAxis, m_zaxis = Vector3d.ZAxis };
        public static Plane Unset => new Plane { m_origin = Point3d.Unset, m_xaxis = Vector3d.Unset, m_yaxis = Vector3d.Unset, m_zaxis = Vector3d.Unset };

        public bool IsValid
        {
            get
            {
                if (!m_origin.IsValid || !m_xaxis.IsValid || !m_yaxis.IsValid || !m_zaxis.IsValid) return false;
                const double tol = 1e-6;
                if (Math.Abs(m_xaxis.Length - 1) > tol || Math.Abs(m_yaxis.Length - 1) > tol || Math.Abs(m_zaxis.Length - 1) > tol) return false;
                if (Math.Abs(m_xaxis * m_yaxis) > tol || Math.Abs(m_yaxis * m_zaxis) > tol || Math.Abs(m_zaxis * m_xaxis) > tol) return false;
                return (Vector3d.CrossProduct(m_xaxis, m_yaxis) - m_zaxis).Length <= 1e-5;
            }
        }

        /// <summary>Origin and axes transformed; false if the result is not a valid frame.</summary>
        public bool Transform(Transform xform)
        {
            Point3d o = m_origin, px = m_origin + m_xaxis, py = m_origin + m_yaxis;
            o.Transform(xform); px.Transform(xform); py.Transform(xform);
            this = new Plane(o, px - o, py - o);
            return IsValid;
        }

        public bool Rotate(double angle, Vector3d axis) => Rotate(angle, axis, m_origin);
        public bool Rotate(double angle, Vector3d axis, Point3d centerOfRotation) => Transform(Geometry.Transform.Rotation(angle, axis, centerOfRotation));

        public static bool operator ==(Plane a, Plane b) => a.m_origin == b.m_origin && a.m_xaxis == b.m_xaxis && a.m_yaxis == b.m_yaxis && a.m_zaxis == b.m_zaxis;
        public static bool operator !=(Plane a, Plane b) => !(a == b);
        public bool Equals(Plane other) => this == other;
        public override bool Equals(object obj) => obj is Plane p && this == p;
        public override int GetHashCode() => m_origin.GetHashCode() ^ m_xaxis.GetHashCode() ^ m_yaxis.GetHashCode();
        public override string ToString() => string.Format("Origin={0} XAxis={1}, YAxis={2}, ZAxis={3}", m_origin, m_xaxis, m_yaxis, m_zaxis);
    }
}
