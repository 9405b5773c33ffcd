// Stand-in for RhinoCommon's Rhino.RhinoMath: numeric constants and helpers.
using System;

namespace Rhino
{
    public static class RhinoMath
    {
        public const double UnsetValue = -1.23432101234321e+308;
        public const float UnsetSingle = -1.234321e+38f;
        public const double ZeroTolerance = 2.3283064365386963e-10;
        public const double SqrtEpsilon = 1.490116119385000000e-8;
        public const double DefaultAngleTolerance = Math.PI / 180.0;

        public static bool IsValidDouble(double x) => x != UnsetValue && !double.IsNaN(x) && !double.IsInfinity(x);
        public static double ToRadians(double degrees) => degrees * (Math.PI / 180.0);
        public static double ToDegrees(double radians) => radians * (180.0 / Math.PI);
        public static double Clamp(double value, double bound1, double bound2)
        {
            double lo = Math.Min(bound1, bound2), hi = Math.Max(bound1, bound2);
            return value < lo ? lo : value > hi ? hi : value;
        }
        public static int Clamp(int value, int bound1, int bound2)
        {
            int lo = Math.Min(bound1, bound2), hi = Math.Max(bound1, bound2);
            return value < lo ? lo : value > hi ? hi : value;
        }
    }
}
