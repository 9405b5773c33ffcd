// Stand-in for RhinoCommon's Rhino.Geometry.Line: a straight segment From -> To.
using System;

namespace Rhino.Geometry
{
    [Serializable]
    public struct Line
    {
        public Line(Point3d from, Point3d to) { From = from; To = to; }

        public Point3d From { get; set; }
        public Point3d To { get; set; }
    }
}
