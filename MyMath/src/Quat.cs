/*
 * Quaternion arithmetic on four public floats, with W as the scalar and X, Y, Z as the vector
 * part, used for rotations. It covers add, subtract, scale, the Hamilton product, dot,
 * normalization and spherical interpolation, plus conversion to a rotation Frame and construction
 * from a rotation vector. Normalize and SetUnit change the value in place, so they only affect a
 * variable and not a copy, while the operators return new values. RigidTransform reads quaternions
 * through GetRotation and produces them through GetQuat.
 */
using System;
using System.Numerics;
using MathNet.Numerics;

namespace MyMath
{
  public struct Quat : IEquatable<Quat>
  {
    public float W, X, Y, Z;

    /// <summary>
    /// The default arguments give the identity quaternion (1,0,0,0).
    /// </summary>
    public Quat(float w = 1.0f, float x = 0, float y = 0, float z = 0)
    {
      W = w;
      X = x;
      Y = y;
      Z = z;
    }

    public static Quat operator -(Quat q1, Quat q2)
    {
      return new Quat(q1.W - q2.W, q1.X - q2.X, q1.Y - q2.Y, q1.Z - q2.Z);
    }

    public static Quat operator *(float s, Quat quat)
    {
      return new Quat(quat.W * s, quat.X * s, quat.Y * s, quat.Z * s);
    }

    /// <summary>
    /// This is the Hamilton product: for unit inputs, q1*q2 applies q2's rotation first, then q1's.
    /// Example: with q1 = (0,1,0,0) and q2 = (0,0,1,0), only the term q1.X*q2.Y in qz is nonzero,
    /// so i*j = k = (0,0,0,1). The order matters, because j*i gives -k.
    /// </summary>
    public static Quat operator *(Quat q1, Quat q2)
    {
      var qw = (q1.W * q2.W) - (q1.X * q2.X) - (q1.Y * q2.Y) - (q1.Z * q2.Z);
      var qx = (q1.W * q2.X) + (q1.X * q2.W) + (q1.Y * q2.Z) - (q1.Z * q2.Y);
      var qy = (q1.W * q2.Y) - (q1.X * q2.Z) + (q1.Y * q2.W) + (q1.Z * q2.X);
      var qz = (q1.W * q2.Z) + (q1.X * q2.Y) - (q1.Y * q2.X) + (q1.Z * q2.W);

      return new Quat(qw, qx, qy, qz);
    }

    public static Quat operator +(Quat q1, Quat q2)
    {
      return new Quat(q1.W + q2.W, q1.X + q2.X, q1.Y + q2.Y, q1.Z + q2.Z);
    }

    private float GetNorm()
    {
      return (float)Math.Sqrt(GetDot(this));
    }

    public Quat Normalize()
    {
      // Each component is divided by the Euclidean length in place, and the updated copy is
      // returned. A zero quaternion gives 0/0, so all four components become NaN.
      var norm = GetNorm();
      W = W / norm;
      X = X / norm;
      Y = Y / norm;
      Z = Z / norm;
      return this;
    }

    public static Quat Identity => new Quat(1, 0, 0, 0);

    /// <summary>
    /// 回転ベクトル(rad)から求める
    /// </summary>
    public static Quat FromRotVector(Vec3f rotvec)
    {
      var angle = rotvec.Norm;
      // A zero vector means no rotation, so Identity is returned and the division by zero is
      // avoided. Otherwise the vector splits into a unit axis and its length as the angle; for
      // example, (0,0,π/2) gives axis (0,0,1) and angle π/2.
      return angle == 0 ? Identity : new Axis_Angle_rad(rotvec * (1.0f / angle), angle).GetQuat();
    }

    public static Quat operator *(double s, Quat quat)
    {
      return (float)s * quat;
    }

    /// <summary>
    /// q * (0, v)
    /// </summary>
    public static Quat operator *(Quat q, Vec3f v)
    {
      // The vector becomes a pure quaternion with W = 0 and is multiplied on the right. No
      // conjugate is applied, so the result is a full quaternion and not a rotated vector.
      return q * new Quat(0, v.X, v.Y, v.Z);
    }

    public float GetDot(Quat q)
    {
      return W * q.W + X * q.X + Y * q.Y + Z * q.Z;
    }

    public void SetUnit()
    {
      Normalize();
    }

    public override string ToString()
    {
      return string.Format("{{W:{0}, X:{1}, Y:{2}. Z:{3}}}", W, X, Y, Z);
    }

    private static Quat InterpolateByDot(Quat a, Quat b, float d)
    {
      d = Math.Abs(d);
      if (d >= 1) return a;

      var phi = Math.Acos(d);
      var sinphi = (float)Math.Sin(phi);
      return (float)(Math.Sin((1 - d) * phi) / sinphi) * a + (float)(Math.Sin(d * phi) / sinphi) * b;
    }

    public static Quat Slerp(Quat q1, Quat q2, float t)
    {
      // q and -q stand for the same rotation, so a negative dot product flips q2 to interpolate
      // along the shorter arc.
      var cos_theta = q1.GetDot(q2);
      if (cos_theta < 0.0)
      {
        cos_theta = -cos_theta;
        q2 = -1.0f * q2;
      }

      var beta = 1.0 - t;
      // Near-parallel inputs (cos ≥ 0.995) skip the sine formula, whose divisor sin θ approaches
      // zero, and blend linearly instead. Example: with cos θ = 0 and t = 0.5, θ = π/2 and both
      // weights are sin(π/4) ≈ 0.707.
      if (cos_theta < 0.995f)
      {
        // 求sin(θ)
        var theta = Math.Acos(cos_theta);
        var sin_theta = (float)Math.Sin(theta);

        // 内插
        beta = Math.Sin((1.0 - t) * theta) / sin_theta;
        t = (float)Math.Sin(t * theta) / sin_theta;

        return (float)beta * q1 + t * q2;
      }

      // 如果两个四元数间相差很小, 直接内插[q1, q2]四元数即可
      var q = (float)beta * q1 + t * q2;
      // q is a local variable, so the in-place Normalize restores the unit length that the linear
      // blend loses.
      q.Normalize();
      return q;
    }

    public Frame GetRotation()
    {
      // This builds the standard rotation matrix of a unit quaternion; a non-unit quaternion gives
      // a scaled, non-orthogonal matrix. The Frame gets a zero origin and the first two columns as
      // its X and Y axes; the third column is not passed. W = 1 gives the identity columns.
      var rot = new float[3, 3];
      var xx = X * X;
      var xy = X * Y;
      var xz = X * Z;
      var xw = X * W;
      var yy = Y * Y;
      var yz = Y * Z;
      var yw = Y * W;
      var zz = Z * Z;
      var zw = Z * W;

      rot[0, 0] = 1.0f - 2.0f * (yy + zz);
      rot[0, 1] = 2.0f * (xy - zw);
      rot[0, 2] = 2.0f * (xz + yw);

      rot[1, 0] = 2.0f * (xy + zw);
      rot[1, 1] = 1.0f - 2.0f * (xx + zz);
      rot[1, 2] = 2.0f * (yz - xw);

      rot[2, 0] = 2.0f * (xz - yw);
      rot[2, 1] = 2.0f * (yz + xw);
      rot[2, 2] = 1.0f - 2.0f * (xx + yy);

      return new Frame(new Vec3f(), new Vec3f(rot[0, 0], rot[1, 0], rot[2, 0]), new Vec3f(rot[0, 1], rot[1, 1], rot[2, 1]));
    }

    public bool Equals(Quat other)
    {
      // float.Equals compares each component exactly, and it treats NaN as equal to NaN.
      return W.Equals(other.W) && X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);
    }
  }
}
