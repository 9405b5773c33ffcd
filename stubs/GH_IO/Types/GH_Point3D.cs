// Stand-in for GH_IO's GH_IO.Types.GH_Point3D: a serializable double-precision point.
using System;

namespace GH_IO.Types
{
    [Serializable]
    public struct GH_Point3D
    {
        public double x;
        public double y;
        public double z;

        public GH_Point3D(double X, double Y, double Z)
        {
            x = X;
            y = Y;
            z = Z;
        }

        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{{{0}, {1}, {2}}}", x, y, z);
    }
}
