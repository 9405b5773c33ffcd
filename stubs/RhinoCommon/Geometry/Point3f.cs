// Stand-in for RhinoCommon's Rhino.Geometry.Point3f and Vector3f: single-precision point and vector.
using System;

namespace Rhino.Geometry
{
    [Serializable]
    public struct Point3f
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }

    /// <summary>
    /// Empty here, unlike RhinoCommon's Vector3f, which has X, Y and Z.
    /// </summary>
    [Serializable]
    public struct Vector3f
    {
    }
}
