// Stand-in for Grasshopper's Grasshopper.Kernel enums: GH_ParamAccess, GH_Exposure, GH_RuntimeMessageLevel,
// GH_GetterResult and GH_Conversion.
using System;

namespace Grasshopper.Kernel
{
    /// <summary>How a component parameter hands its data to SolveInstance.</summary>
    public enum GH_ParamAccess
    {
        item = 0,
        list = 1,
        tree = 2,
    }

    /// <summary>Where an object is shown on its toolbar panel.</summary>
    [Flags]
    public enum GH_Exposure
    {
        primary = 2,
        secondary = 4,
        quarternary = 16,
        obscure = 65536,
    }

    public enum GH_RuntimeMessageLevel
    {
        Warning = 1,
        Error = 10,
    }

    /// <summary>Result of a parameter's "set one/multiple" prompt.</summary>
    public enum GH_GetterResult
    {
        cancel = 1,
    }

    /// <summary>Which conversions GH_Convert may use.</summary>
    public enum GH_Conversion
    {
        Primary = 0,
        Both = 2,
    }
}
