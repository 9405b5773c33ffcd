// Stand-in for RhinoCommon's Rhino.Geometry.Line: a straight segment From -> To.
using System;

namespace Rhino.Geometry
{
    [Serializable]
    public struct Line : IEquatable<Line>
    {
        public Line(Point3d from, Point3d to) { From = from; To = to; }
        public Line(Point3d start, Vector3d span) { From = start; To = start + span; }
        public Line(double x0, double y0, double z0, double x1, double y1, double z1) : this(new Point3d(x0, y0, z0), new Point3d(x1, y1, z1)) { }

        public Point3d From { get; set; }
        public Point3d To { get; set; }
        public Vector3d Direction => To - From;
        public double Length => From.DistanceTo(To);
        public bool IsValid => From.IsValid && To.IsValid && From != To;
        public Vector3d UnitTangent { get { Vector3d d = Direction; d.Unitize(); return d; } }

        public Point3d PointAt(double t) => From + (To - From) * t;

        public bool Transform(Transform xform)
        {
            Point3d a = From, b = To;
            a.Transform(xform); b.Transform(xform);
            From = a; To = b;
            return true;
        }

        public static bool operator ==(Line a, Line b) => a.From == b.From && a.To == b.To;
        public static bool operator !=(Line a, Line b) => !(a == b);
        public bool Equals(Line other) => this == other;
        public override bool Equals(object obj) => obj is Line l && this == l;
        public override int GetHashCode() => From.GetHashCode() ^ (To.GetHashCode() * 31);
        public override string ToString() => string.Format("{0},{1}", From, To);
    }
}
