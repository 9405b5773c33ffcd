/*
 * Screw motion stored as unit angular and linear parts plus a magnitude Theta. AngularVelocity and
 * LinearVelocity are fixed at construction as the unit parts times Theta. The vector constructor
 * takes the parts as given, while the RobotJoint constructor and GetTwist divide by |ω|, or by |v|
 * for a pure translation, before storing.
 */
using MathNet.Numerics;

namespace MyMath
{
  /// <summary>
  /// 角速度と速さと回転量および型決定可能
  /// </summary>
  public class Twist
  {
    private Vec3f _unit_omg_rad_s;
    private Vec3f _unit_vel_m_s;
    private float _theta;

    /// <summary>
    /// 角速度ベクトル
    /// </summary>
    public Vec3f Unit_Omg_rad_s
    {
      get { return _unit_omg_rad_s; }
      private set { _unit_omg_rad_s = value; }
    }

    /// <summary>
    /// 速度ベクトル
    /// </summary>
    public Vec3f Unit_Vel_m_s
    {
      get { return _unit_vel_m_s; }
      private set { _unit_vel_m_s = value; }
    }

    /// <summary>
    /// 回転量
    /// </summary>
    public float Theta
    {
      get { return _theta; }
      private set { _theta = value; }
    }

    /// <summary>
    /// 角速度
    /// </summary>
    public Vec3f AngularVelocity { get; }

    /// <summary>
    /// 並進速度
    /// </summary>
    public Vec3f LinearVelocity { get; }

    /// <summary>
    /// Twistの作成
    /// </summary>
    /// <param name="norm_omg_rad_s">（正規化された）角速度</param>
    /// <param name="norm_vel_m_s">（正規化された）速さ</param>
    public Twist(Vec3f norm_omg_rad_s, Vec3f norm_vel_m_s, float t=1)
    {
      Unit_Omg_rad_s = norm_omg_rad_s;
      Unit_Vel_m_s = norm_vel_m_s;
      Theta = t;

      AngularVelocity = Unit_Omg_rad_s * t;
      LinearVelocity = Unit_Vel_m_s * t;
    }

    /// <summary>
    /// ジョイントからTwist作成
    /// </summary>
    public Twist(RobotJoint rj, float t=1)
    {
      // Example: ω = (0,0,2) and v = (0,4,0) give k = 2, unit parts (0,0,1) and (0,2,0), and Theta
      // = 2t. If both vectors are zero, k = 0 and 1/k is infinite, so the parts become NaN.
      var k = rj.AngularVelocity.IsZero ? rj.LinearVelocity.Norm : rj.AngularVelocity.Norm;
      var omg = rj.AngularVelocity*(1/k);
      var vel = rj.LinearVelocity*(1/k);

      Unit_Omg_rad_s = omg;
      Unit_Vel_m_s = vel;
      Theta = t*k;

      AngularVelocity = Unit_Omg_rad_s*Theta;
      LinearVelocity = Unit_Vel_m_s*Theta;
    }

    /// <summary>
    /// 構造体生成
    /// </summary>
    public static Twist GetTwist(Vec3f omg, Vec3f vel)
    {
      // This applies the same normalization as the RobotJoint constructor, with Theta equal to the
      // divisor.
      var theta = omg.IsZero ? vel.Norm : omg.Norm;
      var norm_omg = omg*(1.0f/theta);
      var norm_vel = vel*(1.0f/theta);

      var result = new Twist(norm_omg, norm_vel, theta);
      return result;
    }

    /// <summary>
    /// ノルム計算
    /// </summary>
    public double Norm()
    {
      // The lengths of the unit parts are added, not those of the scaled velocities, so Theta does
      // not enter the result.
      return Unit_Vel_m_s.Norm + Unit_Omg_rad_s.Norm;
    }

    /// <summary>
    /// 文字列化
    /// </summary>
    public override string ToString()
    {
      return string.Format("{{Omg:({0},{1},{2}), Vel:({3},{4},{5}),theta:{6}}}", Unit_Omg_rad_s.X, Unit_Omg_rad_s.Y, Unit_Omg_rad_s.Z, Unit_Vel_m_s.X, Unit_Vel_m_s.Y, Unit_Vel_m_s.Z, Theta);
    }
  }
}
