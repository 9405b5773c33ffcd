/*
 * 3x3 rotation matrix in a struct around a row-major float[3,3]. It is built from arrays, a
 * Mat3x3, the rotation block of a RigidTransform, two axis vectors, or a System.Numerics
 * quaternion. It supports addition, subtraction, scaling and matrix product, each returning a new
 * instance and leaving its operands unchanged. TwistCommon uses Trace and the indexer for angle
 * and axis extraction. A default-constructed value has a null array.
 */
using System;
using System.Collections;
using System.Numerics;

namespace MyMath
{
  /// <summary>
  /// 回転変換(3x3行列)
  /// </summary>
  public struct RotationTransform : IEnumerable
  {
    private float[,] _mat;

    public RotationTransform(float[,] ra)
    {
      // Only the top-left 3x3 of ra is copied. A larger array is accepted, and a smaller one
      // throws IndexOutOfRangeException.
      _mat = new float[,]
      {
        {ra[0,0],ra[0,1],ra[0,2]},
        {ra[1,0],ra[1,1],ra[1,2]},
        {ra[2,0],ra[2,1],ra[2,2]},
      };
    }

    public RotationTransform(Mat3x3 mat)
    {
      _mat = new float[,]
      {
        {mat[0,0],mat[0,1],mat[0,2]},
        {mat[1,0],mat[1,1],mat[1,2]},
        {mat[2,0],mat[2,1],mat[2,2]},
      };
    }

    public RotationTransform(RigidTransform rtf)
    {
      _mat = new float[,]
      {
        {rtf[0,0],rtf[0,1],rtf[0,2]},
        {rtf[1,0],rtf[1,1],rtf[1,2]},
        {rtf[2,0],rtf[2,1],rtf[2,2], }
      };
    }

    public static RotationTransform CreateDefault()
    {
      return new RotationTransform(
        new float[,]
        {
          {1, 0, 0},
          {0, 1, 0},
          {0, 0, 1}
        });
    }

    /// <summary>
    /// 座標系ベクトルからREの作成
    /// </summary>
    public RotationTransform(Vec3f vx, Vec3f vy)
    {
      // vx and vy become the first two columns and their cross product the third.
      var vz = vx.CrossProduct(vy);
      _mat = new float[,]
      {
        { vx.X, vy.X, vz.X },
        { vx.Y, vy.Y, vz.Y },
        { vx.Z, vy.Z, vz.Z }
      };
    }

    /// <summary>
    /// トレースの取得
    /// </summary>
    public float Trace => _mat[0, 0] + _mat[1, 1] + _mat[2, 2];

    /// <summary>
    /// 単位行列の判定
    /// </summary>
    public bool IsIdentity
    {
      get
      {
        // Every entry must lie within 1e-6 of the identity. Each flag marks one entry that misses,
        // and any set flag makes the result false.
        var a = !IsNearlyZero(_mat[0, 0] - 1);
        var b = !IsNearlyZero(_mat[0, 1]);
        var c = !IsNearlyZero(_mat[0, 2]);
        var d = !IsNearlyZero(_mat[1, 0]);
        var e = !IsNearlyZero(_mat[1, 1] - 1);
        var f = !IsNearlyZero(_mat[1, 2]);
        var g = !IsNearlyZero(_mat[2, 0]);
        var h = !IsNearlyZero(_mat[2, 1]);
        var i = !IsNearlyZero(_mat[2, 2] - 1);

        return !(a || b || c || d || e || f || g || h || i);
      }
    }

    private bool IsNearlyZero(double a)
    {
      var e = 1e-6f;
      return Math.Abs(0.0 - a) < e;
    }

    public float this[int i, int j] => _mat[i, j];

    public static RotationTransform operator -(RotationTransform rtf1, RotationTransform rtf2)
    {
      // Subtraction is rtf1 plus a negated copy of rtf2, so rtf2 itself is not modified.
      var arr = (float[,])rtf2._mat.Clone();
      for (var i = 0; i < 3; i++)
        for (var j = 0; j < 3; j++)
          arr[i, j] = -arr[i, j];

      return rtf1 + new RotationTransform(arr);

    }

    public static RotationTransform operator +(RotationTransform rtf1, RotationTransform rtf2)
    {
      // rtf1 is cloned before adding, so the left operand is untouched.
      var arr1 = (float[,])rtf1._mat.Clone();
      var arr2 = rtf2._mat;
      for (var i = 0; i < 3; i++)
        for (var j = 0; j < 3; j++)
          arr1[i, j] += arr2[i, j];

      return new RotationTransform(arr1);
    }

    public static RotationTransform operator *(RotationTransform rtf1, RotationTransform rtf2)
    {
      var arr1 = rtf1._mat;
      var arr2 = rtf2._mat;
      // The new array starts at zero, so the triple loop accumulates arr[i,j] = Σ
      // arr1[i,k]·arr2[k,j].
      var arr = new float[3, 3];
      for (var i = 0; i < 3; i++)
      for (var j = 0; j < 3; j++)
      for (var k = 0; k < 3; k++)
        arr[i, j] += arr1[i, k] * arr2[k, j];
      return new RotationTransform(arr);
    }

    public static RotationTransform operator *(float s, RotationTransform rtf)
    {
      var arr1 = (float[,])rtf._mat.Clone();
      for (var i = 0; i < 3; i++)
        for (var j = 0; j < 3; j++)
          arr1[i, j] *= s;

      return new RotationTransform(arr1);
    }

    public IEnumerator GetEnumerator()
    {
      return _mat.GetEnumerator();
    }

    public static RotationTransform GetRotTf(Quaternion q)
    {
      var sqw = q.W * q.W;
      var sqx = q.X * q.X;
      var sqy = q.Y * q.Y;
      var sqz = q.Z * q.Z;
      // Dividing by the squared norm makes any non-zero quaternion, not only a unit one, give a
      // proper rotation. Example: W = 2 with X = Y = Z = 0 gives sqw = 4 and inv_sq_norm = 0.25,
      // so m00 = 1 and the identity results. A zero quaternion makes inv_sq_norm infinite and
      // every entry NaN.
      var inv_sq_norm = 1.0f / (sqx + sqy + sqz + sqw);
      var m00 = sqx - sqy - sqz + sqw;
      var m11 = -sqx + sqy - sqz + sqw;
      var m22 = -sqx - sqy + sqz + sqw;
      var tmp2 = q.X * q.Y;
      var tmp3 = q.Z * q.W;
      var m10 = 2.0f * (tmp2 + tmp3);
      var m01 = 2.0f * (tmp2 - tmp3);
      tmp2 = q.X * q.Z;
      tmp3 = q.Y * q.W;
      var m20 = 2.0f * (tmp2 - tmp3);
      var m02 = 2.0f * (tmp2 + tmp3);
      tmp2 = q.Y * q.Z;
      tmp3 = q.X * q.W;
      var m12 = 2.0f * (tmp2 - tmp3);
      var m21 = 2.0f * (tmp2 + tmp3);

      return new RotationTransform(new[,]
      {
        {inv_sq_norm * m00, inv_sq_norm * m01, inv_sq_norm * m02},
        {inv_sq_norm * m10, inv_sq_norm * m11, inv_sq_norm * m12},
        {inv_sq_norm * m20, inv_sq_norm * m21, inv_sq_norm * m22}
      });
    }

    /// <summary>
    /// 文字列化
    /// </summary>
    public override string ToString()
    {
      var sb = new System.Text.StringBuilder();
      sb.Append("{");
      for (var i = 0; i < 3; i++)
      {
        if (i > 0) sb.Append(", ");
        sb.Append(string.Format("({0},{1},{2})", _mat[i, 0], _mat[i, 1], _mat[i, 2]));
      }
      sb.Append("}");
      return sb.ToString();
    }
  }
}
