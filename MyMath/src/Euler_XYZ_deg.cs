/*
 * Stores Euler angles in degrees for the rotation Rz(C)·Ry(B)·Rx(A). The transform constructor
 * reads the frame's axis columns and solves for A, B and C. RigidTF multiplies the three
 * single-axis rotations back together.
 */
using System;
using System.Runtime.CompilerServices;

namespace MyMath
{
    [Serializable]
    public struct Euler_XYZ_deg
    {
        public float A_deg;
        public float B_deg;
        public float C_deg;

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Euler_XYZ_deg(float a_deg, float b_deg, float c_deg)
        {
            this.A_deg = a_deg;
            this.B_deg = b_deg;
            this.C_deg = c_deg;
        }
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Euler_XYZ_deg(double a_deg, double b_deg, double c_deg)
        {
            this.A_deg = (float)a_deg;
            this.B_deg = (float)b_deg;
            this.C_deg = (float)c_deg;
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Euler_XYZ_deg(in RigidTransform rtf)
        {
            // For R = Rz(c)Ry(b)Rx(a), the X column is (cos b·cos c, cos b·sin c, −sin b), y.Z is
            // sin a·cos b and z.Z is cos a·cos b. The three formulas below invert these. For
            // example, a pure 30° turn about Z gives x = (0.866, 0.5, 0), so c = 30 and b = 0, and
            // y.Z = 0 with z.Z = 1 gives a = 0.
            float a = 0, b = 0, c = 0;
            Vec3f x = rtf.GetFrame().XAxis;
            Vec3f y = rtf.GetFrame().YAxis;
            Vec3f z = rtf.GetFrame().ZAxis;
            a = (float)(Math.Atan2(y.Z, z.Z) * 180.0 / Math.PI);
            // The clamp keeps Asin's argument inside its domain when rounding pushes it past ±1. B
            // falls in [−90, 90] and A and C in (−180, 180]. When B is ±90, cos b is 0, and A and
            // C are then no longer separately determined by these Atan2 calls.
            b = (float)(Math.Asin(Math.Max(-1.0, Math.Min(1.0, -x.Z))) * 180.0 / Math.PI);
            c = (float)(Math.Atan2(x.Y, x.X) * 180.0 / Math.PI);

            this.A_deg = a;
            this.B_deg = b;
            this.C_deg = c;
        }

        /// <summary>
        /// The rightmost factor, the X rotation by A, is the innermost. For B strictly inside ±90°
        /// this inverts the constructor above.
        /// </summary>
        public RigidTransform RigidTF
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get
            {
                // AX->Y->Z
                return (
                    RigidTransform.FromPureRotZ(Math_Common.DegToRad(this.C_deg)) *
                    RigidTransform.FromPureRotY(Math_Common.DegToRad(this.B_deg)) *
                    RigidTransform.FromPureRotX(Math_Common.DegToRad(this.A_deg)));
            }
        }

        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            // The values are joined with commas in the current culture.
            return this.A_deg + "," + this.B_deg + "," + this.C_deg;
        }
    }
}
