/*
 * Exponential and logarithm maps between rotations or rigid transforms and axis-angle pairs or
 * Twists, in the product-of-exponentials form. VecToso3 and so3ToVec convert between a vector and
 * its skew matrix, and MatrixExp3 and SO3ToOmghatTheta go between axis-angle and
 * RotationTransform. MatrixExp6 and MatrixLog6 do the same for Twist and RigidTransform, using the
 * G and G⁻¹ matrices that Gmtv and Ginv_p also compute. The _No_ variants multiply the input by a
 * fixed 90° rotation, take the logarithm, and rotate the resulting axis by that rotation.
 */
using System;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Single;

namespace MyMath
{
  public static class TwistCommon
  {
    public static DenseMatrix Adjoint(Mat4x4 T)
    {
      // This builds the 6x6 adjoint [[R, 0], [[p]×R, R]]. The first three coordinates are angular
      // and the last three linear, matching Twist's (ω, v) order.
      var R = T.ConvertToMat3x3();
      var P = T.TranslateVec3f;
      var P_skw = VecToso3(P);
      var pR = P_skw * R;
      var ad00 = R[0, 0];
      var ad01 = R[0, 1];
      var ad02 = R[0, 2];
      var ad10 = R[1, 0];
      var ad11 = R[1, 1];
      var ad12 = R[1, 2];
      var ad20 = R[2, 0];
      var ad21 = R[2, 1];
      var ad22 = R[2, 2];
      var arr = new float[,]
      {
        {ad00, ad01, ad02, 0,    0,    0   },
        {ad10, ad11, ad12, 0,    0,    0   },
        {ad20, ad21, ad22, 0,    0,    0   },
        {pR[0, 0], pR[0, 1], pR[0, 2], ad00, ad01, ad02},
        {pR[1, 0], pR[1, 1], pR[1, 2], ad10, ad11, ad12},
        {pR[2, 0], pR[2, 1], pR[2, 2], ad20, ad21, ad22}
      };
      var result = (DenseMatrix)Matrix<float>.Build.DenseOfArray(arr);
      return result;

    }

    public static Mat3x3 VecToso3(Vec3f omg)
    {
      // The skew matrix satisfies VecToso3(ω)·v = ω × v. so3ToVec reads back only the entries
      // (2,1), (0,2) and (1,0).
      return new Mat3x3(new float[,]
      {
        { 0, -omg.Z, omg.Y },
        { omg.Z, 0, -omg.X },
        { -omg.Y, omg.X, 0 }
      });
    }

    public static Vec3f so3ToVec(Mat3x3 so3mat)
    {
      return new Vec3f(so3mat[2, 1], so3mat[0, 2], so3mat[1, 0]);
    }

    public static Axis_Angle_rad AxisAng3(Vec3f expc3)
    {
      // The vector's length is the angle and its direction the axis. A zero vector gives theta 0
      // and a NaN axis through 0·∞.
      var theta = expc3.Norm;
      var omghat = expc3 * (1.0f / theta);

      var result = new Axis_Angle_rad(omghat, theta);
      return result;
    }

    public static RotationTransform MatrixExp3(Axis_Angle_rad omgtheta)
    {
      var omghat = omgtheta.Axis;
      var theta = omgtheta.Angle_rad;
      // Rodrigues formula R = I + sinθ[ω] + (1−cosθ)[ω]², valid for a unit axis; θ = 0 gives I.
      var omgmat = VecToso3(omghat);
      var st = System.Math.Sin(theta);
      var ct = System.Math.Cos(theta);
      var one_minus_ct = (1.0f - ct);
      var I33 = RigidTransform.CreateIdentity().ConvertToMat3x3();
      var rot = I33 + (float)st * omgmat + (float)(one_minus_ct) * omgmat * omgmat;
      return new RotationTransform(rot);
    }

    public static Axis_Angle_rad SO3ToOmghatTheta(RotationTransform R)
    {
      var trace = R.Trace;
      var skew_x = R[2, 1] - R[1, 2];
      var skew_y = R[0, 2] - R[2, 0];
      var skew_z = R[1, 0] - R[0, 1];
      // This handles θ = π, where R is symmetric, the skew terms vanish and the trace is -1, so
      // the general formula would divide by sin π ≈ 0. The test uses the sum of the three skew
      // terms and the trace.
      if (Math.Abs(skew_x+skew_y+skew_z) < 1e-6f && Math.Abs(trace + 1) < 1e-6f)
      {
        // This picks the column k whose 1 + R[k,k] exceeds 1e-6, trying 2, then 1, then 0. The
        // axis is (column k + e_k)/sqrt(2(1 + R[k,k])). Example: R = diag(1,-1,-1) gives k = 0,
        // scale 0.5 and axis (1,0,0).
        var k = 1 + R[2, 2] > 1e-6f ? 2 : 1 + R[1, 1] > 1e-6f ? 1 : 0;
        var scale = (float)(1.0/Math.Sqrt(2.0f*(1.0f+R[k,k])));
        var omg_x = (R[0, k] + (k == 0 ? 1 : 0)) * scale;
        var omg_y = (R[1, k] + (k == 1 ? 1 : 0)) * scale;
        var omg_z = (R[2, k] + (k == 2 ? 1 : 0)) * scale;
        var omghat = new Vec3f(omg_x, omg_y, omg_z);
        var theta = (float)Math.PI;
        return new Axis_Angle_rad(omghat, theta);
      }
      
      // Clamping keeps rounding from pushing the acos argument outside [-1,1]. Example: the 90° Z
      // rotation has trace 1, so cos θ = 0, θ = π/2, skew_z = 2, and the axis is (0,0,1).
      var cos_theta = Math.Max(-1.0f, Math.Min(1.0f, 0.5f * (trace - 1.0f)));
      var theta_ = (float)Math.Acos(cos_theta);
      var omghat_ = new Vec3f(0, 0, 0);
      var sint = (float)Math.Sin(theta_);
      if (Math.Abs(sint) >= float.Epsilon && !(trace == 3))
      {
        var otx = (1.0f/ (2 * sint)) * skew_x;
        var oty = (1.0f/ (2 * sint)) * skew_y;
        var otz = (1.0f/ (2 * sint)) * skew_z;
        omghat_ = new Vec3f(otx, oty, otz);
        return new Axis_Angle_rad(omghat_, theta_);
      }

      // When sin θ is below float.Epsilon or the trace is exactly 3, no axis can be read, and the
      // zero axis is returned with θ.
      return new Axis_Angle_rad(omghat_, theta_);
    }

    public static Axis_Angle_rad SO3ToOmghatTheta_No_Z_Axis(RotationTransform R)
    {
      // Rotation about Z axis
      var rotArray = new float[,]
      {
        {0, -1, 0},
        {1, 0, 0},
        {0, 0, 1}
      };
      var rot = new RotationTransform(rotArray);

      // R is multiplied on the right by a 90° rotation about Z, and the axis-angle of the product
      // is taken.
      var rotated = R * rot;

      // Calculate rotated axis and theta
      var ret = SO3ToOmghatTheta(rotated);

      // Skew matrix of rotated axis
      var omghatmat = VecToso3(ret.Axis);

      // Calculate skrew axis
      var rotMat = new Mat3x3(rotArray);
      // For a rotation M, M[ω]×M⁻¹ = [Mω]×, so this conjugation yields the axis rotated by rotMat;
      // the angle is kept unchanged.
      var mat = rotMat * omghatmat * rotMat.GetInverse();
      var omghat = so3ToVec(mat);

      return new Axis_Angle_rad(omghat, ret.Angle_rad);
    }

    public static Axis_Angle_rad SO3ToOmghatTheta_No_X_Axis(RotationTransform R)
    {
      // Rotation about Y axis
      var rotArray = new float[,]
      {
        {0, 0, 1},
        {0, 1, 0},
        {-1, 0, 0}
      };
      var rot = new RotationTransform(rotArray);

      // These are the same steps as the Z version, using a 90° rotation about Y.
      var rotated = R * rot;

      // Calculate rotated axis and theta
      var ret = SO3ToOmghatTheta(rotated);

      // Skew matrix of rotated axis
      var omghatmat = VecToso3(ret.Axis);

      // Calculate skrew axis
      var rotMat = new Mat3x3(rotArray);
      var mat = rotMat * omghatmat * rotMat.GetInverse();
      var omghat = so3ToVec(mat);

      return new Axis_Angle_rad(omghat, ret.Angle_rad);
    }

    public static Axis_Angle_rad SO3ToOmghatTheta_No_Y_Axis(RotationTransform R)
    {
      // Rotation about X axis
      var rotArray = new float[,]
      {
        {1,0,0},
        {0,0,-1},
        {0,1,0}
      };
      var rot = new RotationTransform(rotArray);

      // These are the same steps as the Z version, using a 90° rotation about X.
      var rotated = R * rot;

      // Calculate rotated axis and theta
      var ret = SO3ToOmghatTheta(rotated);

      // Skew matrix of rotated axis
      var omghatmat = VecToso3(ret.Axis);

      // Calculate skrew axis
      var rotMat = new Mat3x3(rotArray);
      var mat = rotMat * omghatmat * rotMat.GetInverse();
      var omghat = so3ToVec(mat);

      return new Axis_Angle_rad(omghat, ret.Angle_rad);
    }

    public static Twist MatrixLog6(RigidTransform T, ToolUsage toolUsage)
    {
      // Any ToolUsage value other than the three listed returns null.
      switch (toolUsage)
      {
        case ToolUsage.None:
          return MatrixLog6(T);
        case ToolUsage.ZAxisUsage:
          return MatrixLog6_No_Z_Axis(T);
        case ToolUsage.XAxisUsage:
          return MatrixLog6_No_X_Axis(T);
      }
      return null;
    }
    public static Twist MatrixLog6(RigidTransform T)
    {
      var R = T.ConvertToMat3x3();
      var p = T.TranslateVec3f;
      var omgtheta = SO3ToOmghatTheta(new RotationTransform(R));
      var omgmat = VecToso3(omgtheta.Axis);
      var theta = omgtheta.Angle_rad;
      var I33 = RigidTransform.CreateIdentity().ConvertToMat3x3();
      // θ == 0 means no rotation, so the twist is a pure translation with unit direction p/|p|, or
      // zero when p is zero, and magnitude |p|. MatrixExp6 then recovers p.
      if (theta == 0)
        return new Twist(new Vec3f(0, 0, 0), p.IsZero ? p : p.Normalize(), p.Norm);

      // V_inv = I/θ − [ω]/2 + (1/θ − cot(θ/2)/2)[ω]² maps p to the unit-scale linear part, so the
      // twist's LinearVelocity is that part times θ. Example: a pure 90° Z rotation with p = 0
      // gives axis (0,0,1), linear part 0 and θ = π/2.
      var V_inv = (1.0f / theta) * I33 -
        0.5f * omgmat +
        (float)(1.0 / theta - 0.5 / Math.Tan(theta * 0.5)) * omgmat * omgmat;
      var norm_v = V_inv * p;

      var result = new Twist(omgtheta.Axis, norm_v, omgtheta.Angle_rad);
      return result;
    }

    public static Twist MatrixLog6_No_Z_Axis(RigidTransform T)
    {
      // Rotation about X axis
      var rot = RigidTransform.FromPureRotX(-(float)Math.PI/2);

      // T is multiplied on the right by a −90° rotation about X, its logarithm is taken, and the
      // resulting se(3) matrix is conjugated by that rotation. Because the rotation has no
      // translation, both the axis and the linear part come back rotated by it, and θ is kept.
      var rotated = T * rot;

      // Calculate rotated twist
      var ret = MatrixLog6(rotated);

      // Skew matrix of rotated axis
      var twistmat = VecTose3(ret);

      // Calculate skrew axis
      var mat = rot.ConvertToMat4x4() * twistmat * rot.ConvertToMat4x4().ToInverseMatrix();
      var mat3 = new Mat3x3(new float[,]
      {
        {mat[0,0],mat[0,1],mat[0,2]},
        {mat[1,0],mat[1,1],mat[1,2]},
        {mat[2,0],mat[2,1],mat[2,2]}
      });
      // Column 3 of the conjugated matrix holds the linear part.
      var se3v = new Vec3f(mat[0, 3], mat[1, 3], mat[2, 3]);
      var omghat = so3ToVec(mat3);

      return new Twist(omghat, se3v, ret.Theta);
    }

    public static Twist MatrixLog6_No_X_Axis(RigidTransform T)
    {
      // Rotation about Z axis
      var rot = RigidTransform.FromPureRotZ((float)Math.PI/2);

      // These are the same steps as MatrixLog6_No_Z_Axis, using a +90° rotation about Z.
      var rotated = T * rot;

      // Calculate rotated twist
      var ret = MatrixLog6(rotated);

      // Skew matrix of rotated axis
      var twistmat = VecTose3(ret);

      // Calculate skrew axis
      var mat = rot.ConvertToMat4x4() * twistmat * rot.ConvertToMat4x4().ToInverseMatrix();
      var mat3 = new Mat3x3(new float[,]
      {
        {mat[0,0],mat[0,1],mat[0,2]},
        {mat[1,0],mat[1,1],mat[1,2]},
        {mat[2,0],mat[2,1],mat[2,2]}
      });
      var se3v = new Vec3f(mat[0, 3], mat[1, 3], mat[2, 3]);
      var omghat = so3ToVec(mat3);

      return new Twist(omghat, se3v, ret.Theta);
    }

    public static Vec3f Ginv_p(Axis_Angle_rad omt, Vec3f p)
    {
      var omghat_mat = VecToso3(omt.Axis);
      var theta = omt.Angle_rad;
      var I33 = RigidTransform.CreateIdentity().ConvertToMat3x3();
      // This is the same G⁻¹ as in MatrixLog6. θ must be non-zero, since 1/θ and tan(θ/2) appear.
      var Ginv = (1.0f / theta) * I33 -
        0.5f * omghat_mat +
        (float)(1.0 / theta - 0.5 / Math.Tan(theta * 0.5)) * omghat_mat * omghat_mat;
      var pp = Ginv * p;

      return pp;
    }

    public static Mat4x4 VecTose3(Twist tw)
    {
      var omghatmat = VecToso3(tw.Unit_Omg_rad_s);
      // Only the unit parts are used, so the matrix is the twist at θ = 1; its bottom row is all
      // zeros.
      return new Mat4x4(new float[,]
      {
        {omghatmat[0,0], omghatmat[0,1], omghatmat[0,2], tw.Unit_Vel_m_s.X},
        {omghatmat[1,0], omghatmat[1,1], omghatmat[1,2], tw.Unit_Vel_m_s.Y},
        {omghatmat[2,0], omghatmat[2,1], omghatmat[2,2], tw.Unit_Vel_m_s.Z},
        {0, 0, 0, 0}
      });
    }

    public static Vec3f Gmtv(Mat3x3 omgmat, float theta, Vec3f vel)
    {
      var I33 = RigidTransform.CreateIdentity().ConvertToMat3x3();
      // G(θ) = Iθ + (1−cosθ)[ω] + (θ−sinθ)[ω]² is the translation factor of the exponential for a
      // unit axis; θ = 0 gives a zero result.
      var G = ((float)(1 - Math.Cos(theta)) * omgmat) + (float)(theta - Math.Sin(theta)) * omgmat * omgmat + (theta * I33);
      var result = G * vel;

      return result;
    }

    /// <summary>
    /// Twistと剛体変換行列間の計算
    /// </summary>
    public static RigidTransform MatrixExp6(Twist tw)
    {
      var omgmat = VecToso3(tw.Unit_Omg_rad_s);

      // The default value has a null array, but both branches below replace it.
      var res = new RigidTransform();
      // The test is on the scaled AngularVelocity, so θ = 0 also takes this branch and yields the
      // identity. In this branch the translation is the unit linear part times θ.
      if (tw.AngularVelocity.IsZero)
      {
        res = new RigidTransform(new float[,]
        {
          { 1, 0, 0, tw.Unit_Vel_m_s.X * tw.Theta },
          { 0, 1, 0, tw.Unit_Vel_m_s.Y * tw.Theta },
          { 0, 0, 1, tw.Unit_Vel_m_s.Z * tw.Theta },
          { 0, 0, 0, 1 }
        });
      }
      else
      {
        // The rotation comes from Rodrigues and the translation from G(θ)·v via Gmtv, both using
        // the unit parts and Theta.
        var fxt = MatrixExp3(new Axis_Angle_rad(tw.Unit_Omg_rad_s, tw.Theta));
        var p = Gmtv(omgmat, tw.Theta, tw.Unit_Vel_m_s);

        res = new RigidTransform(fxt, p);
      }

      return res;
    }

  }
}
