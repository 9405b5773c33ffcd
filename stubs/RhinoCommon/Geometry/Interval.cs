// Stand-in for RhinoCommon's Rhino.Geometry.Interval: a numeric domain T0..T1 (may be decreasing).
using System;

namespace Rhino.Geometry
{
    [Serializable]
    public struct Interval : IEquatable<Interval>
    {
        public Interval(double t0, double t1) { T0 = t0; T1 = t1; }
        public Interval(Interval other) : this(other.T0, other.T1) { }

        public double T0 { get; set; }
        public double T1 { get; set; }
        public double Min => Math.Min(T0, T1);
        public double Max => Math.Max(T0, T1);
        public double Mid => 0.5 * (T0 + T1);
        public double Length => T1 - T0;
        public bool IsIncreasing => T0 < T1;
        public bool IsDecreasing => T0 > T1;
        public bool IsValid => RhinoMath.IsValidDouble(T0) && RhinoMath.IsValidDouble(T1);
        public static Interval Unset => new Interval(RhinoMath.UnsetValue, RhinoMath.UnsetValue);

        public bool IncludesParameter(double t) => t >= Min && t <= Max;
        public double ParameterAt(double normalizedParameter) => T0 + normalizedParameter * (T1 - T0);
        public double NormalizedParameterAt(double intervalParameter) => T1 == T0 ? 0 : (intervalParameter - T0) / (T1 - T0);
        public void Swap() { double t = T0; T0 = T1; T1 = t; }

        public static bool operator ==(Interval a, Interval b) => a.T0 == b.T0 && a.T1 == b.T1;
        public static bool operator !=(Interval a, Interval b) => !(a == b);
        public bool Equals(Interval other) => this == other;
        public override bool Equals(object obj) => obj is Interval i && this == i;
        public override int GetHashCode() => T0.GetHashCode() ^ (T1.GetHashCode() * 31);
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} To {1}", T0, T1);
    }
}
