/*
 * Position plus ZYX Euler angles in degrees, converted on demand to a Frame.
 */
using System.Runtime.CompilerServices;

namespace MyMath
{
    /// <summary>
    /// 位置XYZとZYXオイラー角(deg)
    /// </summary>
    public class Pos_XYZ_Euler_ZYX
    {
        public float X, Y, Z;
        public Euler_ZYX_deg Euler;

        public Pos_XYZ_Euler_ZYX(float x, float y, float z, float a_deg, float b_deg, float c_deg)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.Euler = new Euler_ZYX_deg(a_deg, b_deg, c_deg);
        }

        /// <summary>
        /// 座標系(原点と軸ベクトル)に変換
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Frame ToFrame()
        {
            // Translation times rotation: the Euler angles set the axes, and (X, Y, Z) becomes the
            // origin without being rotated.
            return new Frame(RigidTransform.Translate(new Vec3f(X, Y, Z)) * Euler.RigidTF);
        }
    }
}
