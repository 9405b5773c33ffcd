// Stand-in for RhinoCommon's Rhino.Geometry.Curve: the base of curves; callers only ask for the length.
namespace Rhino.Geometry
{
    public abstract class Curve
    {
        protected Curve() { }

        public abstract double GetLength();
    }
}
