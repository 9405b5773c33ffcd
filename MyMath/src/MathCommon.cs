using System;

namespace MyMath
{
    public static class GlobalMath
    {
        /// <summary>
        /// Math.PI narrowed to float.
        /// </summary>
        public const float π = (float)Math.PI;
    }

    public static class Math_Common
    {
        public static float DegToRad(float deg)
        {
            // For example, 90 degrees gives about 1.5708 rad.
            return deg * GlobalMath.π / 180.0f;
        }
    }

    public static class MathTool
    {
        public static double Clamp(double v, double min, double max)
        {
            // When min > max the result is min. A NaN in v passes through as NaN.
            return Math.Max(min, Math.Min(max, v));
        }
    }

    /// <summary>
    /// Global settings of the motion engine
    /// </summary>
    public static class GlobalParam
    {
        /// <summary>two joint values closer than this [rad] are equivalent</summary>
        public static double JointEquivalenceDelta = 1e-4;
        /// <summary>
        /// Length factors between millimetres and metres; their product is 1.
        /// </summary>
        public const float mm2m = 0.001f;
        public const float m2mm = 1000.0f;
        /// <summary>simulation time step [s]</summary>
        public static float Time = 0.01f;
        /// <summary>0..1: which of the IK solutions a line interpolation takes when the pose id is out of range</summary>
        public static float speed = 1.0f;

        public static class EngineScale
        {
            public static class RelativeSpeedMax
            {
                public static float prol_feature_length = 1.0f;
                public static float prol_feature_angle = 1.0f;
            }
        }
    }
}
