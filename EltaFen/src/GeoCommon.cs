/*
 * Converts Rhino points to single-precision vectors and defines the motion-command types of a
 * robot program, with the KUKA, ABB and UR line and point-to-point commands deriving from
 * LineCommand and PTPCommand. MovementVel carries the speed and acceleration settings of one move.
 * Its chained constructors fill the linear, orientation and external-axis values, and a separate
 * constructor fills the motion type, comment and rotational speed. DeepCopy and Equals both cover
 * all nine of these settings, so a copy compares equal to its source unless one of its values is
 * NaN.
 */
using MyCore;
using MyMath;
using MathCommon;
using Rhino.DocObjects;
using Rhino.Geometry;
using System.Collections.Generic;

namespace EltaFen
{
    public static class GeoCommon
    {
        /// <summary>
        /// Each coordinate is narrowed from double to float, which keeps only about seven
        /// significant digits, so an X of 1234.56789 comes out near 1234.5679.
        /// </summary>
        public static Vec3f ToVec3f(this Point3d p)
        {
            return new Vec3f((float)p.X, (float)p.Y, (float)p.Z);
        }
        public static Vector3d ToVector3d(this Point3d point)
        {
            return default(Vector3d);
        }
        public static List<Face> ConvertToFaces(this List<Mesh> meshes)
        {
            return null;
        }
        public static List<Face> ConvertToFaces(this Mesh mesh)
        {
            return null;
        }
        public static RigidMesh ConvertToRigidMesh(this Mesh mesh, double mass, Mat3x3 refInert)
        {
            return null;
        }
    }

    public abstract class MoveCommand : RobotCmd, ITransformCmd
    {
        private string m_turn;
        private Plane m_fileTCP;
        private Plane m_rawTCP;
        private double m_zoneData;
        private MovementVel m_moveVel;

        public override Angleof6Axis GetAngle(int robotstate)
        {
            return null;
        }

        /// <summary>
        /// 获取程序中的转角
        /// </summary>
        /// <returns></returns>
        public virtual string Turn { get { return null; } set { } }

        public override void SetRobotStateAndAngleof6(RobotCmd preCmd)
        {

        }

        public virtual Plane FileTCP { get { return default(Plane); } set { } }

        public virtual Plane RawTCP { get { return default(Plane); } set { } }

        public virtual Plane GetRealTCP(WorkBase wbase, Robot6D robot)
        {
            return default(Plane);
        }
        protected MoveCommand()
        {
        }
        public MoveCommand(Plane targetPl, EAValue eaxis, MovementVel movementVel, double zonedata, int state, string turn)
        {
        }
        /// <summary>
        /// 目标点矩阵坐标（带终端信息） 
        /// </summary>
        public virtual Transform TargetPlaneMatrix
        {
            get
            {
                return default(Transform);
            }
        }
        /// <summary>
        /// 导出为文件时的目标点矩阵坐标（带终端信息）
        /// </summary>
        public virtual Transform TargetPlaneMatrixForFile
        {
            get
            {
                return default(Transform);
            }
        }
        /// <summary>
        /// Zone data
        /// </summary>
        public virtual double ZoneData
        {
            get { return 0; }
            set { }
        }
        /// <summary>
        /// 当前位置运动速度
        /// </summary>
        public MovementVel MoveVel { get { return null; } set { } }

        public override string PoseToString()
        {
            return null;
        }
        public override JSON_CMD ConvetToJSONCMD(int id)
        {
            return null;
        }
    }

    public class LineCommandKUKA : LineCommand
    {
        public virtual Pos_XYZ_Euler_ZYX_KUKA xYZABC { get => null; }

        public virtual Pos_XYZ_Euler_ZYX_KUKA xYZABCForFile { get => null; }

        public override string ToString()
        {
            return null;
        }
        public override string PoseToString()
        {
            return null;
        }
        public override string PoseToStringForFile()
        {
            return null;
        }
    }
    public class PTPCommandKUKA : PTPCommand
    {
        public virtual Pos_XYZ_Euler_ZYX_KUKA xYZABC { get => null; }

        public virtual Pos_XYZ_Euler_ZYX_KUKA xYZABCForFile { get => null; }

        public override string ToString()
        {
            return null;
        }
        public override string PoseToString()
        {
            return null;
        }
        public override string PoseToStringForFile()
        {
            return null;
        }
    }
    public class LineCommandABB : LineCommand
    {
        public virtual ABBPose P { get => null; }
        private Matrix m_userMx = null;
        /// <summary>
        /// 用户坐标系
        /// </summary>
        public virtual Matrix userMx { get => null; set { } }
        public virtual ABBPose PForFile {
            get => null;
        }
        /// <summary>
        /// 抄襲其他命令實現
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return null;
        }
    }

    public class PTPCommandABB : PTPCommand
    {
        public virtual ABBPose P
        {
            get => null;
        }
        private Matrix m_userMx = null;
        /// <summary>
        /// 用户坐标系
        /// </summary>
        public virtual Matrix userMx { get => null; set { } }

        /// <summary>
        /// 导出文件的中的目标点
        /// </summary>
        public virtual ABBPose PForFile
        {
            get => null;
        }
        /// <summary>
        /// 抄襲其他命令實現
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return null;
        }
    }

    public class LineCommandUR : LineCommand
    {
        public virtual URPose P
        {
            get => null;
        }

        /// <summary>
        /// 导出文件的中的目标点
        /// </summary>
        public virtual URPose PForFile
        {
            get => null;
        }
        private Matrix m_userMx = null;
        /// <summary>
        /// 用户坐标系
        /// </summary>
        public virtual Matrix userMx { get => null; set { } }

        /// <summary>
        /// 抄襲其他命令實現
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return null;
        }
    }
    public class PTPCommandUR : PTPCommand
    {
        public virtual URPose P
        {
            get => null;
        }
        /// <summary>
        /// 导出文件的中的目标点
        /// </summary>
        public virtual URPose PForFile
        {
            get => null;
        }
        private Matrix m_userMx = null;
        /// <summary>
        /// 用户坐标系
        /// </summary>
        public virtual Matrix userMx { get => null; set { } }
        /// <summary>
        /// 抄襲其他命令實現
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return null;
        }
    }

    /// <summary>
    /// Every setting starts at zero, or null for Comment, until a constructor or setter gives it a
    /// value, so the parameterless constructor leaves all speeds and accelerations at 0.
    /// </summary>
    public class MovementVel
    {
        /// <summary>
        /// Backing fields of the six speed and acceleration properties. The motion type, comment
        /// and rotational speed use auto-properties instead, so a field-by-field copy must cover
        /// those three as well.
        /// </summary>
        private double m_lineAcc;
        private double m_oriAcc;
        private double m_lineVel;
        private double m_oriVel;
        private double m_eaLineVel;
        private double m_eaOriVel;

        /// <summary>
        /// 直线加速度 mm/s2
        /// </summary>
        public double LineAcc { get { return m_lineAcc; } set { m_lineAcc = value; } }

        /// <summary>
        /// 姿态角加速度 rad/s2
        /// </summary>
        public double OriAcc { get { return m_oriAcc; } set { m_oriAcc = value; } }

        /// <summary>
        /// 直线速度 mm/s
        /// </summary>
        public double LineVel { get { return m_lineVel; } set { m_lineVel = value; } }
        /// <summary>
        /// 姿态角速度 rad/s
        /// </summary>
        public double OriVel_deg_s { get { return m_oriVel; } set { m_oriVel = value; } }
        /// <summary>
        /// 外部轴线速度 mm/s
        /// </summary>
        public double EALineVel { get { return m_eaLineVel; } set { m_eaLineVel = value; } }
        /// <summary>
        /// 外部轴角速度 rad/s
        /// </summary>
        public double EAOriVel { get { return m_eaOriVel; } set { m_eaOriVel = value; } }
        /// <summary>
        /// Chains to the four-value constructor first, so the speeds are set before the
        /// accelerations. For example, (100, 0.5, 50, 0.2, 2000, 3) gives LineVel 100, OriVel_deg_s
        /// 0.5, EALineVel 50, EAOriVel 0.2, LineAcc 2000 and OriAcc 3, while Moveable stays 0 and
        /// Comment stays null.
        /// </summary>
        public MovementVel(double linevel, double orivel, double ealinevel, double eaorivel, double lineAcc, double oriAcc) : this(linevel, orivel, ealinevel, eaorivel)
        {
            LineAcc = lineAcc;
            OriAcc = oriAcc;
        }
        /// <summary>
        /// Leaves both accelerations at 0 and Moveable at 0, which equals Moveable_PTP. A move
        /// built this way therefore counts as point-to-point unless Moveable is set afterwards.
        /// </summary>
        public MovementVel(double linevel, double orivel, double ealinevel, double eaorivel)
        {
            LineVel = linevel;
            OriVel_deg_s = orivel;
            EALineVel = ealinevel;
            EAOriVel = eaorivel;
        }
        /// <summary>
        /// Numbers start at zero, which makes Moveable equal to Moveable_PTP, and Comment starts at
        /// null.
        /// </summary>
        public MovementVel()
        {

        }
        /// <summary>
        /// 运动方式 (Moveable_PTP 点到点, Moveable_LIN 直线), 注释, 关节角速度 rad/s
        /// </summary>
        public const int Moveable_PTP = 0;
        /// <summary>
        /// Moveable is a plain int, so values other than these two constants are accepted without a
        /// check.
        /// </summary>
        public const int Moveable_LIN = 1;
        public int Moveable { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Independent of OriVel_deg_s and EAOriVel, since no constructor or setter derives one
        /// from another.
        /// </summary>
        public double RotationalVelocity_radPs { get; set; }
        /// <summary>
        /// Sets only the motion type, comment and rotational speed, and the six speed and
        /// acceleration values stay 0. DeepCopy relies on this by filling those six afterwards in
        /// an object initializer.
        /// </summary>
        public MovementVel(double rotationalVelocity_radPs, string comment, int moveable)
        {
            RotationalVelocity_radPs = rotationalVelocity_radPs;
            Comment = comment;
            Moveable = moveable;
        }
        /// <summary>
        /// Rebuilds through the three-value constructor, then the initializer copies the other six
        /// values, so the result holds all nine settings. The new object shares the same Comment
        /// string, which cannot be changed in place.
        /// </summary>
        public MovementVel DeepCopy()
        {
            return new MovementVel(RotationalVelocity_radPs, Comment, Moveable) { LineVel = LineVel, OriVel_deg_s = OriVel_deg_s, EALineVel = EALineVel, EAOriVel = EAOriVel, LineAcc = LineAcc, OriAcc = OriAcc };
        }
        /// <summary>
        /// Returns the DeepCopy result typed as object, so callers cast it back to MovementVel.
        /// </summary>
        public object Copy()
        {
            return DeepCopy();
        }
        /// <summary>
        /// Gives every instance the same hash code, so it agrees with Equals even after the mutable
        /// settings change.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override string ToString()
        {
            return null;
        }
        /// <summary>
        /// The doubles are compared with ==, so they must match exactly: 0.1 + 0.2 against 0.3
        /// counts as different, and NaN in any setting makes an object unequal even to itself.
        /// Comment compares by content, and two nulls count as equal. A null obj, or one of another
        /// type, gives false through the pattern test.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is MovementVel v && v.LineAcc == LineAcc && v.OriAcc == OriAcc && v.LineVel == LineVel && v.OriVel_deg_s == OriVel_deg_s && v.EALineVel == EALineVel && v.EAOriVel == EAOriVel
                && v.Moveable == Moveable && v.Comment == Comment && v.RotationalVelocity_radPs == RotationalVelocity_radPs;
        }
    }
}
