// Stand-in for Grasshopper's Grasshopper.Kernel.Parameters Param_String, Param_Integer, Param_Number, Param_Point and
// Param_GenericObject: the parameters the param managers create. No prompting UI here (prompts are cancelled).
using System;
using System.Collections.Generic;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Parameters
{
    public class Param_String : GH_PersistentParam<GH_String>
    {
        public Param_String() : base("Text", "Txt", "Contains a collection of text fragments", "Params", "Primitive") { }
        public override Guid ComponentGuid => new Guid("3ede854e-c753-40eb-84cb-b48008f14fd4");
        protected override GH_GetterResult Prompt_Singular(ref GH_String value) => GH_GetterResult.cancel;
        protected override GH_GetterResult Prompt_Plural(ref List<GH_String> values) => GH_GetterResult.cancel;
    }

    public class Param_Integer : GH_PersistentParam<GH_Integer>
    {
        public Param_Integer() : base("Integer", "Int", "Contains a collection of integer numbers", "Params", "Primitive") { }
        public override Guid ComponentGuid => new Guid("2e3ab970-8545-46bb-836c-1c11e5610bce");
        protected override GH_GetterResult Prompt_Singular(ref GH_Integer value) => GH_GetterResult.cancel;
        protected override GH_GetterResult Prompt_Plural(ref List<GH_Integer> values) => GH_GetterResult.cancel;
    }

    public class Param_Number : GH_PersistentParam<GH_Number>
    {
        public Param_Number() : base("Number", "Num", "Contains a collection of floating point numbers", "Params", "Primitive") { }
        public override Guid ComponentGuid => new Guid("3e8ca6be-fda8-4aaf-b5c0-3c54c8bb7312");
        protected override GH_GetterResult Prompt_Singular(ref GH_Number value) => GH_GetterResult.cancel;
        protected override GH_GetterResult Prompt_Plural(ref List<GH_Number> values) => GH_GetterResult.cancel;
    }

    /// <summary>
    /// Param_Point here derives straight from GH_PersistentParam and neither previews nor bakes;
    /// Grasshopper's derives from GH_PersistentGeometryParam and also implements IGH_PreviewObject
    /// and IGH_BakeAwareObject.
    /// </summary>
    public class Param_Point : GH_PersistentParam<GH_Point>
    {
        public Param_Point() : base("Point", "Pt", "Contains a collection of three-dimensional points", "Params", "Geometry") { }
        public override Guid ComponentGuid => new Guid("fbac3e32-f100-4292-8692-77240a42fd1a");
        protected override GH_GetterResult Prompt_Singular(ref GH_Point value) => GH_GetterResult.cancel;
        protected override GH_GetterResult Prompt_Plural(ref List<GH_Point> values) => GH_GetterResult.cancel;
    }

    public class Param_GenericObject : GH_PersistentParam<IGH_Goo>
    {
        public Param_GenericObject() : base("Generic Data", "Generic", "Contains a collection of generic data", "Params", "Primitive") { }
        public override Guid ComponentGuid => new Guid("8ec86459-bf01-4409-baee-174d0d2b13d0");
        protected override GH_GetterResult Prompt_Singular(ref IGH_Goo value) => GH_GetterResult.cancel;
        protected override GH_GetterResult Prompt_Plural(ref List<IGH_Goo> values) => GH_GetterResult.cancel;
    }
}
