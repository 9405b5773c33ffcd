// Stand-in for Grasshopper's Grasshopper.Kernel.GH_Convert: conversions of loose data to host types and goo.
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
    public static class GH_Convert
    {
        /// <summary>Point from a Point3d, a point goo, a Point3f or (secondary) a plane's origin or text "x,y,z".</summary>
        public static bool ToPoint(object data, out Point3d rc, GH_Conversion conversion_level)
        {
            rc = Point3d.Unset;
            if (data is IGH_Goo goo) data = goo.ScriptVariable();
            switch (data)
            {
                case Point3d p: rc = p; return true;
                case Point3f f: rc = f; return true;
            }
            if (conversion_level == GH_Conversion.Primary) return false;
            switch (data)
            {
                case Plane pl: rc = pl.Origin; return true;
                case Vector3d v: rc = new Point3d(v); return true;
                case string s:
                    string[] parts = s.Trim().TrimStart('{', '(').TrimEnd('}', ')').Split(',');
                    if (parts.Length != 3) return false;
                    double[] c = new double[3];
                    for (int i = 0; i < 3; i++)
                        if (!double.TryParse(parts[i].Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out c[i])) return false;
                    rc = new Point3d(c[0], c[1], c[2]);
                    return true;
            }
            return false;
        }

        /// <summary>The goo for a value: goo as it is, text/number/integer/point as their goo, anything else wrapped.</summary>
        public static IGH_Goo ToGoo(object data)
        {
            switch (data)
            {
                case null: return null;
                case IGH_Goo goo: return goo;
                case string s: return new GH_String(s);
                case double d: return new GH_Number(d);
                case int i: return new GH_Integer(i);
                case Point3d p: return new GH_Point(p);
            }
            return new GH_ObjectWrapper(data);
        }
    }
}
