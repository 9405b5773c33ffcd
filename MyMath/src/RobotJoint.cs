/*
 * Joint model holding an angular-velocity vector, a linear-velocity vector, a zero point and two
 * motion limits that default to NaN when not given. Each constructor wraps the two velocity
 * vectors in a Twist with theta 1. GetTransformed re-expresses the joint under a RigidTransform
 * and returns a new joint instead of changing this one.
 */
namespace MyMath
{
  /// <summary>
  /// ロボットの回転ジョイント構造
  /// </summary>
  public class RobotJoint
  {
    /// <summary>
    /// ジョイント
    /// </summary>
    private readonly Twist _twist;

    /// <summary>
    /// リンク0点
    /// </summary>
    private Vec3f _zero_pt_m;

    /// <summary>
    /// 最低稼動限界[mm,deg]
    /// </summary>
    private readonly float _bottomlimit_mm_deg;

    /// <summary>
    /// 最大稼動限界[mm,deg]
    /// </summary>
    private readonly float _uplimit_mm_deg;

    /// <summary>
    /// Twist
    /// </summary>
    public Twist ScrewJoint
    {
      get { return _twist; }
    }

    /// <summary>
    /// 角速度[rad/s]
    /// </summary>
    public Vec3f AngularVelocity { get; }

    /// <summary>
    /// 速力[m/s]
    /// </summary>
    public Vec3f LinearVelocity { get; }

    /// <summary>
    /// リンク0点
    /// </summary>
    public Vec3f Zero_pt_m
    {
      get { return _zero_pt_m; }
      protected set { _zero_pt_m = value; }
    }

    /// <summary>
    /// 最低稼動限界[mm,deg]
    /// </summary>
    public float Bottomlimit_mm_deg
    {
      get { return _bottomlimit_mm_deg; }
    }

    /// <summary>
    /// 最大稼動限界[mm,deg]
    /// </summary>
    public float Uplimit_mm_deg
    {
      get { return _uplimit_mm_deg; }
    }

    public RobotJoint(Vec3f norm_omg_rad_s, Vec3f zero_pt_m, Vec3f vel_m_s, float bottomlimit_mm_deg = float.NaN,
                      float uplimit_mm_deg = float.NaN)
    {
      Zero_pt_m = zero_pt_m;
      AngularVelocity = norm_omg_rad_s;
      LinearVelocity = vel_m_s;
      // Twist's vector constructor stores the vectors unscaled as its unit parts, so they are not
      // normalized here.
      _twist = new Twist(AngularVelocity, LinearVelocity, 1);

      _bottomlimit_mm_deg = bottomlimit_mm_deg;
      _uplimit_mm_deg = uplimit_mm_deg;
    }

    public RobotJoint(float ox_rad_s, float oy_rad_s, float oz_rad_s, float vx_m_s, float vy_m_s, float vz_m_s,
                      float buttomlimit = float.NaN, float uplimit = float.NaN)
    {
      // This constructor leaves Zero_pt_m at its default value.
      AngularVelocity = new Vec3f(ox_rad_s, oy_rad_s, oz_rad_s);
      LinearVelocity = new Vec3f(vx_m_s, vy_m_s, vz_m_s);
      _twist = new Twist(AngularVelocity, LinearVelocity, 1);

      _bottomlimit_mm_deg = buttomlimit;
      _uplimit_mm_deg = uplimit;
    }

    public override string ToString()
    {
      return string.Format("{{Norm_omg:({0},{1},{2}), Vel:({3},{4},{5})", AngularVelocity.X, AngularVelocity.Y, AngularVelocity.Z, LinearVelocity.X, LinearVelocity.Y, LinearVelocity.Z);
    }

    // 座標変換
    public virtual RobotJoint GetTransformed(RigidTransform rigidTF)
    {
      // p is the translation column. omg is only rotated, since RigidTransform * Vec3f ignores
      // translation, while the zero point is rotated and then shifted by p as a point. The linear
      // velocity is rotated and gains p × omg, the usual change of a screw's linear part under a
      // moved frame; for example, p = (1,0,0), identity rotation, omg = (0,0,1) and zero velocity
      // give (0,-1,0). The limits are copied unchanged.
      var p = rigidTF.TranslateVec3f;
      var omg = rigidTF * AngularVelocity;
      return new RobotJoint(omg, rigidTF * Zero_pt_m + p, rigidTF * LinearVelocity + p.CrossProduct(omg), _bottomlimit_mm_deg, _uplimit_mm_deg);
    }
  }
}
