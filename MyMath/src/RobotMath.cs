/*
 * Declares the option enums for a robot math library: how a tool pose is constrained, which
 * rotation representation is chosen, a Cartesian axis and the Euler rotation order, with
 * DescriptionAttribute labels readable by reflection.
 */
using System.ComponentModel;
using MyMath;
using MathNet;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearAlgebra.Double.Factorization;
using MathNet.Numerics.LinearAlgebra.Double.Solvers;
using Microsoft.Win32;
using MathNet.Numerics;
using System.Runtime.CompilerServices;


namespace MyMath
{
    /// <summary>
    /// No explicit values are given, so members number 0 to 6 in declared order, and reordering
    /// shifts any stored number.
    /// </summary>
    public enum ToolUsage
    {
        [Description("Position + Rotation")]
        Position_Rotation,

        [Description("Position + Normal")]
        Position_Norm,

        [Description("Just Position")]
        Position,

        [Description("All axes")]
        None,

        [Description("Z-axis free")]
        ZAxisUsage,

        [Description("X-axis free")]
        XAxisUsage,

        [Description("Auto adjust")]
        AutoAdjust
    }


    public enum RotationType
    {
        [Description("Euler angle")]
        EulerAngle_deg, 

        [Description("Rotation transform")]
        RotationMatrix, 

        [Description("Quaternion")]
        Quaternion, 

        [Description("Axis angle")]
        AxisAngle_rad, 

        [Description("Rotation vector")]
        RotVector_rad
    }

    /// <summary>
    /// X_axis is pinned to 0, so casting yields 0, 1, 2, usable as a vector index.
    /// </summary>
    public enum XYZ_axis
    { 
        [Description("X-axis")]
        X_axis = 0, 

        [Description("Y-axis")]
        Y_axis, 

        [Description("Z-axis")]
        Z_axis
    }


    /// <summary>
    /// Of the twelve orders, the first six use three distinct axes and the last six repeat the
    /// first axis.
    /// </summary>
    public enum EulerAngleOrder
    {
        XYZ, 
        XZY, 
        YXZ, 
        YZX, 
        ZXY, 
        ZYX, 
        XYX, 
        XZX, 
        YXY, 
        YZY, 
        ZXZ, 
        ZYZ
    }

}
