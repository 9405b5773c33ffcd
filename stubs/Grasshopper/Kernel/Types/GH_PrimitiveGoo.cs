// Stand-in for Grasshopper's Grasshopper.Kernel.Types.GH_String, GH_Integer, GH_Number, GH_Point and GH_ObjectWrapper:
// the goo that the text, integer, number, point and generic parameters carry.
using System;
using System.Globalization;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types
{
    public class GH_String : GH_Goo<string>
    {
        public GH_String() { m_value = string.Empty; }
        public GH_String(string value) : base(value) { }
        public GH_String(GH_String other) : base(other) { }

        public override bool IsValid => m_value != null;
        public override string TypeName => "Text";
        public override string TypeDescription => "A textual value";
        public override IGH_Goo Duplicate() => new GH_String(this);
        public override string ToString() => m_value;

        public override bool CastFrom(object source)
        {
            if (source is IGH_Goo goo) source = goo.ScriptVariable();
            if (source == null) return false;
            m_value = source is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : source.ToString();
            return true;
        }
    }

    public class GH_Integer : GH_Goo<int>
    {
        public GH_Integer() { }
        public GH_Integer(int value) : base(value) { }
        public GH_Integer(GH_Integer other) : base(other) { }

        public override bool IsValid => true;
        public override string TypeName => "Integer";
        public override string TypeDescription => "A 32-bit signed integer";
        public override IGH_Goo Duplicate() => new GH_Integer(this);
        public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);

        /// <summary>Takes integers, whole numbers and text that reads as an integer.</summary>
        public override bool CastFrom(object source)
        {
            if (source is IGH_Goo goo) source = goo.ScriptVariable();
            switch (source)
            {
                case int i: m_value = i; return true;
                case long l when l >= int.MinValue && l <= int.MaxValue: m_value = (int)l; return true;
                // Only whole-valued doubles cast here, so 2.5 gives false and m_value is left as
                // it was. Grasshopper instead rounds a fractional number to the nearest integer.
                case double d when d == Math.Floor(d) && d >= int.MinValue && d <= int.MaxValue: m_value = (int)d; return true;
                case bool b: m_value = b ? 1 : 0; return true;
                case string s when int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int p): m_value = p; return true;
            }
            return false;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (typeof(Q) == typeof(double)) { target = (Q)(object)(double)m_value; return true; }
            return base.CastTo(ref target);
        }
    }

    public class GH_Number : GH_Goo<double>
    {
        public GH_Number() { }
        public GH_Number(double value) : base(value) { }
        public GH_Number(GH_Number other) : base(other) { }

        public override bool IsValid => Rhino.RhinoMath.IsValidDouble(m_value);
        public override string TypeName => "Number";
        public override string TypeDescription => "A double precision floating point number";
        public override IGH_Goo Duplicate() => new GH_Number(this);
        public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);

        /// <summary>Takes numbers, integers and text that reads as a number.</summary>
        public override bool CastFrom(object source)
        {
            if (source is IGH_Goo goo) source = goo.ScriptVariable();
            switch (source)
            {
                case double d: m_value = d; return true;
                case float f: m_value = f; return true;
                case int i: m_value = i; return true;
                case long l: m_value = l; return true;
                case bool b: m_value = b ? 1 : 0; return true;
                case string s when double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double p): m_value = p; return true;
            }
            return false;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (typeof(Q) == typeof(int) && m_value == Math.Round(m_value) && Math.Abs(m_value) <= int.MaxValue) { target = (Q)(object)(int)m_value; return true; }
            return base.CastTo(ref target);
        }
    }

    public class GH_Point : GH_Goo<Point3d>
    {
        public GH_Point() { }
        public GH_Point(Point3d value) : base(value) { }
        public GH_Point(GH_Point other) : base(other) { }

        public override bool IsValid => m_value.IsValid;
        public override string TypeName => "Point";
        public override string TypeDescription => "A 3D point";
        public override IGH_Goo Duplicate() => new GH_Point(this);
        public override string ToString() => "{" + m_value + "}";

        public override bool CastFrom(object source)
        {
            if (GH_Convert.ToPoint(source, out Point3d p, GH_Conversion.Both)) { m_value = p; return true; }
            return false;
        }
    }

    /// <summary>Goo that wraps any object (what generic parameters carry for non-goo data).</summary>
    public class GH_ObjectWrapper : GH_Goo<object>
    {
        public GH_ObjectWrapper() { }
        public GH_ObjectWrapper(object value) : base(value) { }
        public GH_ObjectWrapper(GH_ObjectWrapper other) : base(other) { }

        public override bool IsValid => m_value != null;
        public override string TypeName => m_value == null ? "null" : m_value.GetType().Name;
        public override string TypeDescription => "A wrapped object";
        public override IGH_Goo Duplicate() => new GH_ObjectWrapper(this);
        public override string ToString() => m_value == null ? "<null>" : m_value.ToString();

        public override bool CastFrom(object source)
        {
            if (source is GH_ObjectWrapper w) source = w.m_value;
            m_value = source;
            return source != null;
        }
    }
}
