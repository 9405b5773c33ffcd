// Stand-in for RhinoCommon's Rhino.Geometry.Interval: a numeric domain (callers only name the type).
using System;

namespace Rhino.Geometry
{
    /// <summary>
    /// No bounds here, unlike RhinoCommon's Interval, which holds T0 and T1.
    /// </summary>
    [Serializable]
    public struct Interval
    {
    }
}
