/*
 * Rigid 4x4 homogeneous transform held in a row-major float[4,4], where the upper-left 3x3 is the
 * rotation and column 3 the translation. Constructors fill it from a raw array, quaternions, axis
 * vectors (with Z derived as X × Y), an Euler pose or a RotationTransform. Operators compose two
 * transforms, rotate vectors and multiply matrices, while GetFrame, GetQuat and GetInverse convert
 * out. The struct holds an array reference, so copies share storage; for that reason SetRotation
 * and SetTranslate clone before writing, and Values3x3 and Values4x4 hand out fresh arrays.
 */
using System;
using System.Collections;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra.Single;
using Quaternion = System.Numerics.Quaternion;

namespace MyMath
{
  /// <summary>
  /// 剛体変換
  /// </summary>
  public struct RigidTransform : IEnumerable
  {
    /// <summary>
    /// This field is null in a default-constructed value (new RigidTransform()), so any read throws
    /// until a constructor fills it.
    /// </summary>
    private float[,] _mat;

    public RigidTransform GetScale(float scale)
    {
      // Only the translation is scaled. The rotation is rebuilt from the frame's X and Y axes,
      // with Z recomputed as their cross product. Example: scale 2 turns translation (1,2,3) into
      // (2,4,6).
      var frame = GetFrame();
      return new RigidTransform(frame.XAxis, frame.YAxis, frame.Origin * scale);
    }

    public static RigidTransform FromPureRotX(float t_rad)
    {
      // This is a right-handed rotation about X. For t = π/2 the Y column (0, cos, sin) becomes
      // (0,0,1), so Y maps onto Z.
      return new RigidTransform(new float[,]
      {
        { 1, 0, 0, 0 },
        { 0, (float)Math.Cos(t_rad), -(float)Math.Sin(t_rad), 0 },
        { 0, (float)Math.Sin(t_rad), (float)Math.Cos(t_rad), 0 },
        { 0, 0, 0, 1 }
      });
    }

    public static RigidTransform FromPureRotY(float t_rad)
    {
      // This is a rotation about Y. For t = π/2 the Z column (sin, 0, cos) becomes (1,0,0), so Z
      // maps onto X.
      return new RigidTransform(new float[,]
      {
        { (float)Math.Cos(t_rad), 0, (float)Math.Sin(t_rad), 0 },
        { 0, 1, 0, 0 },
        { -(float)Math.Sin(t_rad), 0, (float)Math.Cos(t_rad), 0 },
        { 0, 0, 0, 1 }
      });
    }

    public static RigidTransform FromPureRotZ(float t_rad)
    {
      // This is a rotation about Z. For t = π/2 the X column becomes (0,1,0).
      return new RigidTransform(new float[,]
      {
        { (float)Math.Cos(t_rad), -(float)Math.Sin(t_rad), 0, 0 },
        { (float)Math.Sin(t_rad), (float)Math.Cos(t_rad), 0, 0 },
        { 0, 0, 1, 0 },
        { 0, 0, 0, 1 }
      });
    }

    public RigidTransform(float[,] ma)
    {
      var rows = ma.GetLength(0);
      var cols = ma.GetLength(1);
      // Only the size is checked; the values, including the bottom row, are taken as given. The
      // element copy keeps later changes to the caller's array from reaching this transform.
      if (rows != 4 || cols != 4)
        throw new ArgumentException(string.Format("Matrix size must be 4x4: {0}x{1}", rows, cols));
      // 内部バッファに値をコピー
      _mat = new float[4, 4];
      for (var i = 0; i < 4; i++)
        for (var j = 0; j < 4; j++)
          _mat[i, j] = ma[i, j];
    }
    public RigidTransform(Quat q)
    {
      // The quaternion is normalized on a local copy, so any non-zero scale still yields a proper
      // rotation; a zero quaternion yields NaN entries. The rotation passes through Frame and
      // RotationTransform, which rebuilds the third column as X × Y.
      var tfq = new Quat(q.W, q.X, q.Y, q.Z);
      tfq.Normalize();
      var frame = tfq.GetRotation();
      var rot = new RotationTransform(frame.XAxis, frame.YAxis);
      _mat = new float[,]
      {
        { rot[0, 0], rot[0, 1], rot[0, 2], 0 },
        { rot[1, 0], rot[1, 1], rot[1, 2], 0 },
        { rot[2, 0], rot[2, 1], rot[2, 2], 0 },
        { 0, 0,  0, 1 }
      };
    }

    public RigidTransform(Quat q, Vec3f pos)
    {
      // This works like the quaternion-only constructor, with pos placed in the translation
      // column.
      var tfq = new Quat(q.W, q.X, q.Y, q.Z);
      tfq.Normalize();
      var frame = tfq.GetRotation();
      var rot = new RotationTransform(frame.XAxis, frame.YAxis);
      _mat = new float[,]
      {
        { rot[0, 0], rot[0, 1], rot[0, 2], pos.X },
        { rot[1, 0], rot[1, 1], rot[1, 2], pos.Y },
        { rot[2, 0], rot[2, 1], rot[2, 2], pos.Z },
        { 0, 0,  0, 1 }
      };
    }

    public static RigidTransform CreateIdentity()
    {
      return new RigidTransform(new float[,]
      {
        { 1, 0, 0, 0 },
        { 0, 1, 0, 0 },
        { 0, 0, 1, 0 },
        { 0, 0, 0, 1 }
      });
    }

    public Vec3f TranslateVec3f => new Vec3f(_mat[0, 3], _mat[1, 3], _mat[2, 3]);

    public Mat3x3 ConvertToMat3x3()
    {
      return new Mat3x3(new float[,]
      {
        { _mat[0, 0], _mat[0, 1], _mat[0, 2] },
        { _mat[1, 0], _mat[1, 1], _mat[1, 2] },
        { _mat[2, 0], _mat[2, 1], _mat[2, 2] }
      });
    }

    public Mat4x4 ConvertToMat4x4()
    {
      return new Mat4x4(Values4x4);
    }

    public float[,] Values3x3
    {
      get
      {
        // Each access allocates a new array, so edits by the caller never reach _mat.
        return new float[,]
        {
          { _mat[0, 0], _mat[0, 1], _mat[0, 2] },
          { _mat[1, 0], _mat[1, 1], _mat[1, 2] },
          { _mat[2, 0], _mat[2, 1], _mat[2, 2] },
        };
      }
    }

    public float[,] Values4x4
    {
      get
      {
        return new float[,]
        {
          { _mat[0, 0], _mat[0, 1], _mat[0, 2], _mat[0, 3] },
          { _mat[1, 0], _mat[1, 1], _mat[1, 2], _mat[1, 3] },
          { _mat[2, 0], _mat[2, 1], _mat[2, 2], _mat[2, 3] },
          { _mat[3, 0], _mat[3, 1], _mat[3, 2], _mat[3, 3] },
        };
      }
    }

    private float GetSkewX()
    {
      return _mat[1, 2] - _mat[2, 1];
    }

    public Quat GetQuat()
    {
      // The rotation block is converted to a quaternion by branching on the trace or the largest
      // diagonal entry. This keeps the square-root argument large and the divisor away from zero.
      // -GetSkewX() equals _mat[2,1] - _mat[1,2]. Example: the identity has trace 3, so sw =
      // sqrt(4)*2 = 4, W = 1 and X = Y = Z = 0. The result is not renormalized.
      var trace = _mat[0, 0] + _mat[1, 1] + _mat[2, 2];
      if (trace > 0)
      {
        var sw = (float)Math.Sqrt(1.0f + trace) * 2.0f;
        var result = new Quat(0.25f * sw,
                              -GetSkewX() / sw,
                              (_mat[0, 2] - _mat[2, 0]) / sw,
                              (_mat[1, 0] - _mat[0, 1]) / sw);

        return result;
      }

      // When the trace is not positive and X has the largest diagonal entry, X comes from the
      // square root and the other components are divided by it.
      if (_mat[0, 0] > _mat[1, 1] && _mat[0, 0] > _mat[2, 2])
      {
        var sx = (float)Math.Sqrt(1.0f + _mat[0, 0] - _mat[1, 1] - _mat[2, 2]) * 2.0f;
        return new Quat(-GetSkewX() / sx,
                        0.25f * sx,
                        (_mat[0, 1] + _mat[1, 0]) / sx,
                        (_mat[0, 2] + _mat[2, 0]) / sx);
      }

      // Otherwise Y is used if its diagonal entry beats Z's, and Z is used in the final branch.
      if (_mat[1, 1] > _mat[2, 2])
      {
        var sy = (float)Math.Sqrt(1.0f + _mat[1, 1] - _mat[0, 0] - _mat[2, 2]) * 2.0f;
        return new Quat((_mat[0, 2] - _mat[2, 0]) / sy,
                        (_mat[0, 1] + _mat[1, 0]) / sy,
                        0.25f * sy,
                        (_mat[1, 2] + _mat[2, 1]) / sy);
      }

      var sz = (float)Math.Sqrt(1.0f + _mat[2, 2] - _mat[0, 0] - _mat[1, 1]) * 2.0f;
      return new Quat((_mat[1, 0] - _mat[0, 1]) / sz,
                      (_mat[0, 2] + _mat[2, 0]) / sz,
                      (_mat[1, 2] + _mat[2, 1]) / sz,
                      0.25f * sz);
    }

    public RigidTransform(RotationTransform rmat, Vec3f vp)
    {
      // The nine rotation entries and vp are copied as given.
      var xx = rmat[0, 0];
      var xy = rmat[0, 1];
      var xz = rmat[0, 2];
      var yx = rmat[1, 0];
      var yy = rmat[1, 1];
      var yz = rmat[1, 2];
      var zx = rmat[2, 0];
      var zy = rmat[2, 1];
      var zz = rmat[2, 2];
      var x = vp.X;
      var y = vp.Y;
      var z = vp.Z;
      _mat = new float[,]
      {
        {xx, xy, xz, x},
        {yx, yy, yz, y},
        {zx, zy, zz, z},
        {0,  0,  0,  1}
      };
    }

    public RigidTransform(Pos_XYZ_Euler_ZYX xYZABC)
    {
      // The Euler pose is turned into a Frame. Its X and Y axes become columns 0 and 1, their
      // cross product becomes column 2, and its origin becomes the translation.
      var frame = xYZABC.ToFrame();
      var vx = frame.XAxis;
      var vy = frame.YAxis;
      var vp = frame.Origin;

      var xx = vx[0];
      var xy = vy[0];
      var xz = vx.CrossProduct(vy)[0];
      var yx = vx[1];
      var yy = vy[1];
      var yz = vx.CrossProduct(vy)[1];
      var zx = vx[2];
      var zy = vy[2];
      var zz = vx.CrossProduct(vy)[2];
      var x = vp.X;
      var y = vp.Y;
      var z = vp.Z;
      _mat = new float[,]
      {
        {xx, xy, xz, x},
        {yx, yy, yz, y},
        {zx, zy, zz, z},
        {0,  0,  0,  1}
      };
    }

    public RigidTransform(Vec3f vx, Vec3f vy, Vec3f vp)
    {
      // vx and vy become columns 0 and 1 and vx × vy becomes column 2, so the frame is
      // right-handed. The inputs are assumed orthonormal, since nothing rescales them.
      var xx = vx.X;
      var xy = vy.X;
      var xz = vx.CrossProduct(vy).X;
      var yx = vx.Y;
      var yy = vy.Y;
      var yz = vx.CrossProduct(vy).Y;
      var zx = vx.Z;
      var zy = vy.Z;
      var zz = vx.CrossProduct(vy).Z;
      var x = vp.X;
      var y = vp.Y;
      var z = vp.Z;
      _mat = new float[,]
      {
        {xx, xy, xz, x},
        {yx, yy, yz, y},
        {zx, zy, zz, z},
        {0,  0,  0,  1}
      };
    }

    public void SetRotation(RotationTransform rm)
    {
      // Cloning first means copies of this struct made earlier keep their old values instead of
      // seeing the change through the shared array. Only the 3x3 block changes; the translation
      // and bottom row stay as they were.
      _mat = (float[,])_mat.Clone();
      _mat[0, 0] = rm[0, 0];
      _mat[0, 1] = rm[0, 1];
      _mat[0, 2] = rm[0, 2];
      _mat[1, 0] = rm[1, 0];
      _mat[1, 1] = rm[1, 1];
      _mat[1, 2] = rm[1, 2];
      _mat[2, 0] = rm[2, 0];
      _mat[2, 1] = rm[2, 1];
      _mat[2, 2] = rm[2, 2];
    }

    public void SetTranslate(Vec3f vp)
    {
      // The same clone-before-write rule applies here; only column 3 of the first three rows
      // changes.
      _mat = (float[,])_mat.Clone();
      _mat[0, 3] = vp.X;
      _mat[1, 3] = vp.Y;
      _mat[2, 3] = vp.Z;
    }

    private Vec3f GetTranslate()
    {
      return new Vec3f(_mat[0, 3], _mat[1, 3], _mat[2, 3]);
    }

    public float this[int i, int j] => _mat[i, j];

    IEnumerator IEnumerable.GetEnumerator()
    {
      // All 16 entries are enumerated row by row, because a rectangular array enumerates in
      // row-major order.
      return _mat.GetEnumerator();
    }

    public override string ToString()
    {
      var sb = new System.Text.StringBuilder();
      sb.Append("{");
      for (var i = 0; i < 4; i++)
      {
        if (i > 0) sb.Append(", ");
        sb.Append(string.Format("({0},{1},{2},{3})", _mat[i, 0], _mat[i, 1], _mat[i, 2], _mat[i, 3]));
      }
      sb.Append("}");
      return sb.ToString();
    }

    /// <summary>
    /// 座標系情報を新たに作成する
    /// </summary>
    public Frame GetFrame()
    {
      // The Frame is built from the translation column as origin and the first two rotation
      // columns as X and Y axes.
      var xx = this[0, 0];
      var xy = this[0, 1];
      var xz = this[0, 2];
      var yx = this[1, 0];
      var yy = this[1, 1];
      var yz = this[1, 2];
      var zx = this[2, 0];
      var zy = this[2, 1];
      var zz = this[2, 2];
      var xt = this[0, 3];
      var yt = this[1, 3];
      var zt = this[2, 3];

      var vx = new Vec3f(xx, yx, zx);
      var vy = new Vec3f(xy, yy, zy);
      var vz = new Vec3f(xz, yz, zz);
      var vt = new Vec3f(xt, yt, zt);
      var result = new Frame(vt, vx, vy);
      return result;
    }

    public RigidTransform GetInverse()
    {
      // The transform is inverted through Frame.GetInverse and rebuilt from its X and Y axes and
      // origin, with Z derived again as X × Y.
      var inv_frame = GetFrame().GetInverse();
      var result = new RigidTransform(inv_frame.XAxis, inv_frame.YAxis, inv_frame.Origin);
      return result;
    }

    /// <summary>
    /// A座標系からみた点Xの相対座標に対する剛体変換を求める
    /// </summary>
    /// <param name="angleRad">回転角度</param>
    /// <param name="axis">回転軸ベクトル</param>
    /// <param name="centerPt">絶対座標系からみたXの位置ベクトル</param>
    public static RigidTransform RotationAround(float angleRad, Vec3f axis, Vec3f centerPt)
    {
      // This is a Rodrigues rotation about the normalized axis n, conjugated by translations.
      // trans * pure_rtf * trans_inv moves centerPt to the origin, rotates, and moves it back, so
      // centerPt stays fixed. Example: angle π/2 about Z with center (1,0,0) takes the point
      // (2,0,0) to (1,0,0), then (0,1,0), then (1,1,0). Changing the product order would move the
      // fixed point away from centerPt.
      var n = axis.Normalize();
      var c = (float)Math.Cos(angleRad);
      var s = (float)Math.Sin(angleRad);
      var v = 1.0f - c;
      var trans = Translate(centerPt);
      var trans_inv = Translate(new Vec3f(-centerPt.X, -centerPt.Y, -centerPt.Z));
      var pure_rtf = new RigidTransform(new float[,]
      {
        { v * n.X * n.X + c,       v * n.X * n.Y - s * n.Z, v * n.X * n.Z + s * n.Y, 0 },
        { v * n.X * n.Y + s * n.Z, v * n.Y * n.Y + c,       v * n.Y * n.Z - s * n.X, 0 },
        { v * n.X * n.Z - s * n.Y, v * n.Y * n.Z + s * n.X, v * n.Z * n.Z + c,       0 },
        { 0, 0, 0, 1 }
      });
      var result = trans * pure_rtf * trans_inv;
      return result;
    }

    public static RigidTransform Translate(Vec3f vp)
    {
      return new RigidTransform(new float[,]
      {
        { 1, 0, 0, vp.X },
        { 0, 1, 0, vp.Y },
        { 0, 0, 1, vp.Z },
        { 0, 0, 0, 1 }
      });
    }

    public static RigidTransform RotationAround(Quaternion q, Vec3f centerPt)
    {
      // For a unit quaternion, |W| ≥ 1 means zero rotation, and it would also make sin(thet) zero
      // below, so the identity is returned.
      if (Math.Abs(q.W) >= 1.0f)
        return CreateIdentity();

      // The axis is the vector part divided by a positive sine. Its length does not matter,
      // because the other overload normalizes the axis, and the angle is 2·acos(W). Example: W =
      // cos(π/4) gives an angle of π/2.
      var thet = 0.5 * Math.Acos(q.W);
      var n = (new Vec3f(q.X, q.Y, q.Z)) * (float)(1.0 / Math.Sin(thet));

      return RotationAround(2.0f * (float)Math.Acos(q.W), n, centerPt);
    }


    /// <summary>
    /// 剛体変換に剛体を作用させて変換後の座標系を得る
    /// </summary>
    public static Mat3x3 operator *(RigidTransform tf, Mat3x3 mat)
    {
      // Only the rotation block of tf is multiplied by mat, using Mat3x3's product; the
      // translation of tf is ignored.
      var xx = tf[0, 0];
      var xy = tf[0, 1];
      var xz = tf[0, 2];
      var yx = tf[1, 0];
      var yy = tf[1, 1];
      var yz = tf[1, 2];
      var zx = tf[2, 0];
      var zy = tf[2, 1];
      var zz = tf[2, 2];
      var ax = mat[0, 0];
      var ay = mat[0, 1];
      var az = mat[0, 2];
      var bx = mat[1, 0];
      var by = mat[1, 1];
      var bz = mat[1, 2];
      var cx = mat[2, 0];
      var cy = mat[2, 1];
      var cz = mat[2, 2];

      var mat1 = new float[,]
      {
        { xx, xy, xz},
        { yx, yy, yz},
        { zx, zy, zz}
      };
      var mat2 = new float[,]
      {
        { ax, ay, az},
        { bx, by, bz},
        { cx, cy, cz}
      };
      var result = new Mat3x3(mat1) * new Mat3x3(mat2);

      return result;
    }

    public static Vec3f operator *(RigidTransform tf, Vec3f v)
    {
      // Only the rotation block is applied, treating v as a direction. Points need the translation
      // added separately, as RobotJoint.GetTransformed does.
      var xx = tf[0, 0];
      var xy = tf[0, 1];
      var xz = tf[0, 2];
      var yx = tf[1, 0];
      var yy = tf[1, 1];
      var yz = tf[1, 2];
      var zx = tf[2, 0];
      var zy = tf[2, 1];
      var zz = tf[2, 2];
      var x = v.X;
      var y = v.Y;
      var z = v.Z;
      return new Vec3f(xx * x + xy * y + xz * z, yx * x + yy * y + yz * z, zx * x + zy * y + zz * z);
    }

    public static RigidTransform operator *(RigidTransform rtf1, RigidTransform rtf2)
    {
      // This is the full 4x4 product, so for points the result applies rtf2 first and then rtf1.
      // It is built through the size-checking constructor.
      var m1 = rtf1._mat;
      var m2 = rtf2._mat;

      var p = new float[4, 4];
      p[0, 0] = m1[0, 0] * m2[0, 0] + m1[0, 1] * m2[1, 0] + m1[0, 2] * m2[2, 0] + m1[0, 3] * m2[3, 0];
      p[0, 1] = m1[0, 0] * m2[0, 1] + m1[0, 1] * m2[1, 1] + m1[0, 2] * m2[2, 1] + m1[0, 3] * m2[3, 1];
      p[0, 2] = m1[0, 0] * m2[0, 2] + m1[0, 1] * m2[1, 2] + m1[0, 2] * m2[2, 2] + m1[0, 3] * m2[3, 2];
      p[0, 3] = m1[0, 0] * m2[0, 3] + m1[0, 1] * m2[1, 3] + m1[0, 2] * m2[2, 3] + m1[0, 3] * m2[3, 3];

      p[1, 0] = m1[1, 0] * m2[0, 0] + m1[1, 1] * m2[1, 0] + m1[1, 2] * m2[2, 0] + m1[1, 3] * m2[3, 0];
      p[1, 1] = m1[1, 0] * m2[0, 1] + m1[1, 1] * m2[1, 1] + m1[1, 2] * m2[2, 1] + m1[1, 3] * m2[3, 1];
      p[1, 2] = m1[1, 0] * m2[0, 2] + m1[1, 1] * m2[1, 2] + m1[1, 2] * m2[2, 2] + m1[1, 3] * m2[3, 2];
      p[1, 3] = m1[1, 0] * m2[0, 3] + m1[1, 1] * m2[1, 3] + m1[1, 2] * m2[2, 3] + m1[1, 3] * m2[3, 3];

      p[2, 0] = m1[2, 0] * m2[0, 0] + m1[2, 1] * m2[1, 0] + m1[2, 2] * m2[2, 0] + m1[2, 3] * m2[3, 0];
      p[2, 1] = m1[2, 0] * m2[0, 1] + m1[2, 1] * m2[1, 1] + m1[2, 2] * m2[2, 1] + m1[2, 3] * m2[3, 1];
      p[2, 2] = m1[2, 0] * m2[0, 2] + m1[2, 1] * m2[1, 2] + m1[2, 2] * m2[2, 2] + m1[2, 3] * m2[3, 2];
      p[2, 3] = m1[2, 0] * m2[0, 3] + m1[2, 1] * m2[1, 3] + m1[2, 2] * m2[2, 3] + m1[2, 3] * m2[3, 3];

      p[3, 0] = m1[3, 0] * m2[0, 0] + m1[3, 1] * m2[1, 0] + m1[3, 2] * m2[2, 0] + m1[3, 3] * m2[3, 0];
      p[3, 1] = m1[3, 0] * m2[0, 1] + m1[3, 1] * m2[1, 1] + m1[3, 2] * m2[2, 1] + m1[3, 3] * m2[3, 1];
      p[3, 2] = m1[3, 0] * m2[0, 2] + m1[3, 1] * m2[1, 2] + m1[3, 2] * m2[2, 2] + m1[3, 3] * m2[3, 2];
      p[3, 3] = m1[3, 0] * m2[0, 3] + m1[3, 1] * m2[1, 3] + m1[3, 2] * m2[2, 3] + m1[3, 3] * m2[3, 3];

      return new RigidTransform(p);
    }
  }
}
