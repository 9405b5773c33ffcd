using MyMath;
using Rhino.Geometry;
using System;

namespace EltaFen
{
    /// <summary>
    /// Descrip the pos in Euler Format
    /// </summary>
    [Serializable]//序列化
    public class Pose_KUKA
    {
        /// <summary>
        ///  X Position direction target vector.
        /// </summary>
        public double X_mm;
        /// <summary>
        ///  Y Position direction target vector.
        /// </summary>
        public double Y_mm;
        /// <summary>
        ///  Z Position direction target vector.
        /// </summary>
        public double Z_mm;
        /// <summary>
        ///  Rx rotation angle for end flange plate.
        /// </summary>
        public double A_deg;
        /// <summary>
        ///  Ry rotation angle for end flange plate.
        /// </summary>
        public double B_deg;
        /// <summary>
        /// C_deg is the third angle in degrees. GetRotationTransform turns about X by this angle.
        /// </summary>
        public double C_deg;
        /* 以下是几个构造函数，便于在编程过程中实例化一个坐标来表示DK的位置 */
        /// <summary>
        /// 传入XYZ坐标点 X_mm,Y_mm,Z_mm，以及旋转角度A,B,C
        /// </summary>
        /// <param name="x_mm"></param>
        /// <param name="y_mm"></param>
        /// <param name="z_mm"></param>
        public Pose_KUKA(double x_mm, double y_mm, double z_mm, double a_deg, double b_deg, double c_deg)
        {
            // Values are stored as given. Angles stay in degrees and are not wrapped into any
            // range.
            this.X_mm = x_mm;
            this.Y_mm = y_mm;
            this.Z_mm = z_mm;
            this.A_deg = a_deg;
            this.B_deg = b_deg;
            this.C_deg = c_deg;
        }

        /// <summary>
        /// 根据给定的Transform变换，得到XYZABC坐标
        /// </summary>
        /// <param name="tf_mm"></param>
        public Pose_KUKA(Transform tf_mm)
        {
            // The conversion is delegated to Pos_XYZ_Euler_ZYX_KUKA, the same call Pose_mm_AndId
            // uses. So both classes built from one Transform hold the same six values.
            Pos_XYZ_Euler_ZYX_KUKA xyzabc = Pos_XYZ_Euler_ZYX_KUKA.TransfromToXYZABC_KUKA(tf_mm);
            this.X_mm = xyzabc.X_mm;
            this.Y_mm = xyzabc.Y_mm;
            this.Z_mm = xyzabc.Z_mm;
            this.A_deg = xyzabc.A;
            this.B_deg = xyzabc.B;
            this.C_deg = xyzabc.C;
        }

        /// <summary>
        /// 根据现有的XYZ坐标，返回一个只有旋转角度的Transform变换
        /// </summary>
        /// <returns></returns>
        public Transform GetRotationTransform()
        {
            // Angles are stored in degrees, so every trigonometric call is scaled by this factor.
            // For example, 90 * π/180 = π/2.
            const double RAD_IN_DEGREE = Math.PI / 180.0;
            // Each angle makes a string round trip. If parsing fails, TryParse leaves the local at
            // 0, so that angle adds no rotation.
            double.TryParse(A_deg.ToString(), out double a_deg);
            double.TryParse(B_deg.ToString(), out double b_deg);
            double.TryParse(C_deg.ToString(), out double c_deg);
            // This builds Rz(A)·Ry(B)·Rx(C): A turns about Z, B about Y and C about X, and a point
            // meets them in the order C, B, A. The translation column stays zero and M33 is 1, so
            // the result is a pure rotation whatever X_mm, Y_mm and Z_mm hold. Example: A=90,
            // B=C=0 gives M00=0, M01=-1, M10=1, M11=0, which sends the X axis onto Y.
            return new Transform(0.0)
            {
                M00 = Math.Cos(a_deg*RAD_IN_DEGREE) * Math.Cos(b_deg*RAD_IN_DEGREE),
                M01 = Math.Cos(a_deg * RAD_IN_DEGREE) * Math.Sin(b_deg * RAD_IN_DEGREE) * Math.Sin(c_deg * RAD_IN_DEGREE) - Math.Sin(a_deg * RAD_IN_DEGREE) * Math.Cos(c_deg * RAD_IN_DEGREE),
                M02 = Math.Cos(a_deg * RAD_IN_DEGREE) * Math.Sin(b_deg * RAD_IN_DEGREE) * Math.Cos(c_deg * RAD_IN_DEGREE) + Math.Sin(a_deg * RAD_IN_DEGREE) * Math.Sin(c_deg * RAD_IN_DEGREE),

                
                M10 = Math.Sin(a_deg * RAD_IN_DEGREE) * Math.Cos(b_deg * RAD_IN_DEGREE),
                M11 = Math.Sin(a_deg * RAD_IN_DEGREE) * Math.Sin(b_deg * RAD_IN_DEGREE) * Math.Sin(c_deg * RAD_IN_DEGREE) + Math.Cos(a_deg * RAD_IN_DEGREE) * Math.Cos(c_deg * RAD_IN_DEGREE),
                M12 = Math.Sin(a_deg * RAD_IN_DEGREE) * Math.Sin(b_deg * RAD_IN_DEGREE) * Math.Cos(c_deg * RAD_IN_DEGREE) - Math.Cos(a_deg * RAD_IN_DEGREE) * Math.Sin(c_deg * RAD_IN_DEGREE),

                
                M20 = -Math.Sin(b_deg * RAD_IN_DEGREE),
                M21 = Math.Cos(b_deg * RAD_IN_DEGREE) * Math.Sin(c_deg * RAD_IN_DEGREE),
                M22 = Math.Cos(b_deg * RAD_IN_DEGREE) * Math.Cos(c_deg * RAD_IN_DEGREE),
                M33 = 1.0
            };
        }




    }
}
