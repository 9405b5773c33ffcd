// Stand-in for RhinoCommon's Rhino.Geometry.BoundingBox: an axis-aligned box (callers only make an empty one).
using System;

namespace Rhino.Geometry
{
    /// <summary>
    /// Holds no Min or Max corners, unlike RhinoCommon's BoundingBox.
    /// </summary>
    [Serializable]
    public struct BoundingBox
    {
    }
}
