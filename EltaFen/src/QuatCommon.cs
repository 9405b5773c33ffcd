using Rhino.Geometry;
using System;

namespace EltaFen
{
   public static class QuatCommon
    {
        /// <summary>
        /// 真正的四元数插值算法
        /// </summary>
        /// <param name="q1"></param>
        /// <param name="q2"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static Quaternion GetSlerpQuat(Quaternion q1,Quaternion q2,double t)
        {
            // Slerp runs in single precision, so the result carries float rounding. A t of 0 gives
            // q1 and a t of 1 gives q2.
            System.Numerics.Quaternion slerp_quat = System.Numerics.Quaternion.Slerp(q1.GetMSQuaternion(), q2.GetMSQuaternion(), (float)t);
            return slerp_quat.GetRHQuaternion();
        }
        /// <summary>
        /// Convert MS Quaternion to Rhino Quaternion
        /// </summary>
        /// <param name="q"></param>
        /// <returns></returns>
        public static Quaternion GetRHQuaternion(this System.Numerics.Quaternion q)
        {
            // Rhino's constructor takes the scalar part first, so W leads.
            return new Quaternion(q.W, q.X, q.Y, q.Z);

        }
        /// <summary>
        /// Convert Rhino Quaternion to MS Quaternion.
        /// </summary>
        /// <param name="q"></param>
        /// <returns></returns>
        public static System.Numerics.Quaternion GetMSQuaternion(this Quaternion q)
        {
            // Rhino keeps the scalar in A, but System.Numerics takes (x, y, z, w), so A goes last.
            return new System.Numerics.Quaternion(((float)q.B), ((float)q.C), ((float)q.D), ((float)q.A));
        }

    }
}
