/*
 * Holds a rotation as an axis vector plus an angle in radians and converts it to and from a
 * quaternion. The Quat constructor recovers the angle from the scalar part and the axis from the
 * vector part. GetQuat reverses that mapping.
 */
using System;
using System.Runtime.CompilerServices;

namespace MyMath
{
    /// <summary>
    /// 軸と角度のペアで当半球の回転情報を示す
    /// </summary>
    public struct Axis_Angle_rad
    {
        /// <summary>
        /// 回転軸ベクトルx
        /// </summary>
        Vec3f _Axis;
        /// <summary>
        /// 回転角度（ラジアン）
        /// </summary>
        float _Angle_rad;
        /// <summary>
        /// 回転軸ベクトル
        /// </summary>
        public Vec3f Axis
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] get => _Axis;
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] set => _Axis = value;
        }
        /// <summary>
        /// 回転角度（ラジアン）
        /// </summary>
        public float Angle_rad
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] get => _Angle_rad;
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)] set => _Angle_rad = value;
        }
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Axis_Angle_rad(Vec3f axis, float angle_rad)
        {
            this._Axis = axis;
            this._Angle_rad = angle_rad;
        }
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Axis_Angle_rad(Quat q)
        {
            // W is clamped to [-1, 1] so that Acos never returns NaN when rounding pushes |W|
            // slightly past 1. For example, q = (0.7071, 0, 0, 0.7071) gives w = 0.7071, an angle
            // of 2·acos(0.7071) = π/2, and s = 0.7071, so the axis is (0, 0, 1).
            float w = Math.Max(-1f, Math.Min(1f, q.W));
            float angle_rad_ = 2 * (float)Math.Acos(w);
            float s = (float)Math.Sqrt(1 - w * w);
            // When s is below 1e-6 the angle is near 0 or 2π and the axis cannot be determined. X
            // is returned instead of dividing by almost zero.
            this._Axis = s < 1e-6f ? new Vec3f(1, 0, 0) : new Vec3f(q.X / s, q.Y / s, q.Z / s);
            this._Angle_rad = angle_rad_;
        }

        /// <summary>
        /// AngleAxisからQuatを求める
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public Quat GetQuat()
        {
            // The result has unit length only if Axis has unit length. For example, axis (0, 0, 1)
            // with angle π gives (cos π/2, 0, 0, sin π/2), which is about (0, 0, 0, 1).
            float s = (float)Math.Sin(this._Angle_rad / 2);
            float x = _Axis.X * s;
            float y = _Axis.Y * s;
            float z = _Axis.Z * s;
            return new Quat((float)Math.Cos(this._Angle_rad / 2), x, y, z);
        }
    }
}
