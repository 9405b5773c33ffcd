// Stand-in for RhinoCommon's Rhino.RhinoMath: numeric constants and helpers.
using System;

namespace Rhino
{
    public static class RhinoMath
    {
        public const double UnsetValue = -1.23432101234321e+308;
        public const double SqrtEpsilon = 1.490116119385000000e-8;

        public static bool IsValidDouble(double x) => x != UnsetValue && !double.IsNaN(x) && !double.IsInfinity(x);
    }
}
