using Grasshopper.Kernel;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using MyCore;
namespace EltaFen
{
    // 이 추상 클래스 X-CMD는 "Command" 를 일반화 하기 위한 클래스 입니다. 이 Command는 Joint 포즈를 지정하는 CMD 명령어와. 현재 로봇의 좌표게에서 XYZ 포즈를 지정하는 CMD 명령어가 있습니다.
    // 그리고 Text를 읽어서 Command의 내용으로 사용할 수 있고, 각각의 Command Class가 다른 내용을 Text 형식으로 출력할 수 있습니다.
    public abstract class X_CMD
    {
        // 이 추상 메소든느 fix 값들(각적들)으로 Joint 값을 먼저 계산한 뒤, Joint 값을 이용하여 내부 Trasnforms 들을 계산하는 메소드 입니다. 결과적으로 FK의 성격을 가지고 있습니다.
        // Direct Move 명령어이기 때문에 이 추상 메소드는 다른 브랜치와 상관없이 Direct Move 1개에 대한 명령어를 구성합니다.
        public abstract X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed preCMD_CPT, ref List<TimerJVG> timer_jvgs);

        // 명령어의 이름 (X_CMD_type 의 TypeName)
        public virtual string Name
        {
            get { return this.GetType().Name; }
        }

        // 작업 형식 (ArmXDWrapperListTaskFormat) 이 읽는 명령의 정보: 움직임 종류, 목표, 외부축, 표시, 말단 장치, 메시지, 변수
        public CommandType Command { get; set; }
        public Robtarget Robtarget { get; set; } = new Robtarget();
        /// <summary>
        /// Every command built without external axes shares this one static array. Replace it
        /// rather than write into it, or all those commands change.
        /// </summary>
        public Transform[] ExtAxes { get; set; } = NoExtAxes;
        // 외부축 없이 만든 명령의 외부축 (움직이지 않음)
        static readonly Transform[] NoExtAxes = { Transform.Identity, Transform.Identity };
        public object Tag { get; set; }
        public EE_Type EndEffector { get; set; }
        public string Message { get; set; }
        public List<Tuple<string, double>> CommandVariable { get; set; } = new List<Tuple<string, double>>();

        public virtual X_CMD Copy()
        {
            // MemberwiseClone shares every reference. Robtarget and CommandVariable are replaced
            // below so the copy can change them alone, while ExtAxes, Tag and the Robtarget's
            // inner values stay shared.
            X_CMD copy = (X_CMD)this.MemberwiseClone();
            copy.Robtarget = new Robtarget { Pose = Robtarget.Pose, ExtAxes = Robtarget.ExtAxes, EndEffector = Robtarget.EndEffector, EndEffector_Posed = Robtarget.EndEffector_Posed };
            // Tuples are immutable, so a new list holding the same tuples is enough.
            copy.CommandVariable = new List<Tuple<string, double>>(CommandVariable);
            return copy;
        }

        // 평면 목표 (mm) 의 Robtarget 자세 (m)
        protected static MyMath.RigidTransform Pose_m(Plane plane_mm)
        {
            // The axes are used as given and only the origin is scaled from mm to m: (1200, 0,
            // 350) mm becomes (1.2, 0, 0.35) m.
            return new MyMath.RigidTransform(new MyMath.Vec3f(plane_mm.XAxis.X, plane_mm.XAxis.Y, plane_mm.XAxis.Z), new MyMath.Vec3f(plane_mm.YAxis.X, plane_mm.YAxis.Y, plane_mm.YAxis.Z),
                new MyMath.Vec3f(plane_mm.OriginX * 0.001, plane_mm.OriginY * 0.001, plane_mm.OriginZ * 0.001));
        }

        // 이 명령의 움직임: 목표 TCP (mm); 목표 자세가 없는 명령 (관절값, Wait, Text) 은 Unset
        public TimerJVG ToTimerJVG()
        {
            // A command that never set a pose keeps the default RigidTransform. That means no
            // target, and the returned entry keeps Target_mm Unset.
            if (Robtarget.Pose.Equals(default(MyMath.RigidTransform)))
                return new TimerJVG();
            Transform pose_m = Robtarget.Pose.ToTransform();
            // The translation column times 1000 turns m back into mm. The plane's X and Y axes are
            // the first two columns of the rotation.
            return new TimerJVG { Target_mm = new Plane(new Point3d(pose_m.M03 * 1000.0, pose_m.M13 * 1000.0, pose_m.M23 * 1000.0), new Vector3d(pose_m.M00, pose_m.M10, pose_m.M20), new Vector3d(pose_m.M01, pose_m.M11, pose_m.M21)) };
        }

        // 명령 목록의 설정(configuration)을 미리 계산합니다: 앞의 count 개 명령에 순서 번호 (Tag) 를 매깁니다 (이미 있으면 그대로).
        public static void ComputeConfig(List<X_CMD> cmds, int count)
        {
            // Only the first count commands are tagged, so count must not exceed cmds.Count. A Tag
            // already set, of any type, is kept.
            for (int i = 0; i < count; i++)
            {
                if (cmds[i].Tag == null)
                    cmds[i].Tag = i;
            }
        }

        public override string ToString()
        {
            // it's abstract... 각 하위 구현 클래스에서 오버라이딩 해서 사용해야 합니다.
            return null;
        }


    }
    // 이 클래스는 X_CMD_Computed에서 상속된 것으로, Text를 읽어서 Raw 형식의 Command 내용을 가질 수 있는 Text 전용 명령어 입니다.
    public class X_CMD_CustomText_Computed : X_CMD_Computed
    {
        public string CMDstr;
        /// <summary>
        /// The base constructor takes the previous command's joints and target. GetTimeNeeded gives
        /// 0, so this command holds the arm still for no time.
        /// </summary>
        public X_CMD_CustomText_Computed(ArmXD arm, string cmdStr, X_CMD_Computed preCMD_CPT = null) : base(arm, preCMD_CPT)
        {
            this.CMDstr = cmdStr;
            SetTaskTime(arm);
        }

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time)
        {
            // RobotTCP처럼 Raw-Descript으로 구성된 명령어는 시뮬레이팅을 제공하지 않습니다.
            return GetSimulateState(preCMD, arm, real_current_time, out List<Transform> _);
        }

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time, out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            // 팔은 움직이지 않고 이전 CMD 의 관절값과 목표에 머문다
            arm.GetArmTrfmSequence(this.JVG, out Accumulate_ZeroToRootToJoint_m_List);
            return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), this.JVG, this.Space_Target_mm, new Vector3d(0, 0, 0));
        }

        protected override double GetTimeNeeded(X_CMD_Computed pre_cmd_cpt)
        {
            return 0;
        }
    }
    // 이 클래스는 X_CMD에서 상속된 것으로, Text를 읽어서 Raw 형식의 Command 내용을 가질 수 있는 Text 전용 명령어 입니다.
    public class X_CMD_CustomText : X_CMD
    {
        public string CustomCMD { get; set; }
        public X_CMD_CustomText(string customCMD)
        {
            this.CustomCMD = customCMD;
        }


        public override string ToString()
        {
            // An empty command gives null, so it writes no text. CustomCMD must not be null here.
            if (CustomCMD.Equals(""))
            {
                return null;
            }
            else
            {
                return CustomCMD;
            }
        }
        public override X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed pre_cmp_cmd, ref List<TimerJVG> timer_jvgs)
        {
            // CustomText는 말 그대로 text만 가질뿐, 계산하지 않는다.
            return new X_CMD_CustomText_Computed(robot, CustomCMD, pre_cmp_cmd);
        }
    }
    // 이 "팔다리가 없는" abs class 는 Joint 계산 CMD 계열 안에서, JvgSeq 연산을 태웠을 때, 채워질 정보들을 정의한 클래스 입니다.
    public abstract class X_CMD_JointType_Computed : X_CMD_Computed
    {
        protected X_CMD_JointType_Computed()
        {
        }

        protected X_CMD_JointType_Computed(ArmXD arm, Plane realtcp_mm, double rotvel_deg_s, double linevel_mm_s, X_CMD_Computed preCMD_CPT)
        {
            // A first command is its own previous one, so its time compares its joints with
            // themselves and comes out as 0 s.
            this.Prev_CMD_Computed = preCMD_CPT ?? this;
            this.Space_Target_mm = realtcp_mm;
            // Units change here: 90 deg/s becomes about 1.571 rad/s and 250 mm/s becomes 0.25 m/s.
            // Negative speeds are stored as 0.
            this.Joint_Vel_Rot_rad_s = rotvel_deg_s * Math.PI / 180.0;
            this.Joint_Vel_Line_m_s = linevel_mm_s * 0.001;

            // 이전 CMD 의 관절값 (첫 CMD 는 팔의 기본 관절값) 에서 시작하는 역기구학
            ArmXD preArm = new ArmXD(arm, false);
            JointValueGroup pre_jvg = preCMD_CPT == null ? preArm.GetJointValueGroup(arm.ArmOpt.Default_JointValues_mm_deg) : preCMD_CPT.JVG;
            // The arm is posed at pre_jvg before IK so the solver starts from that pose.
            preArm.GetArmTrfmSequence(pre_jvg);
            Transform tcp_m = Transform.Identity, tcp_m_inv = Transform.Identity;
            // Only the origin is scaled to m; the axes carry over unchanged.
            Plane target_m = new Plane(realtcp_mm.Origin * 0.001, realtcp_mm.XAxis, realtcp_mm.YAxis);
            // IK runs to the target in m with tolerances of 1e-6 and at most 50 iterations. The
            // joints and the error info are kept whether or not the target is reached.
            this.Error_Info = preArm.IKSolver(target_m, out _, ref tcp_m, ref tcp_m_inv, ref pre_jvg, out JointValueGroup jvg, null, 1e-6f, 1e-6f, 50);
            this.JVG = jvg;
            // SetTaskTime must come after JVG is set, because the time comes from the joint
            // difference.
            SetTaskTime(arm);
        }

        private double _Joint_Vel_Rot_rad_s;
        // Ang Vel rad/s
        public virtual double Joint_Vel_Rot_rad_s
        {
            get
            {
                return _Joint_Vel_Rot_rad_s;
            }
            protected set
            {
                // A negative speed is stored as 0, and GetTimeNeeded reads 0 as arriving at once.
                if (value >= 0)
                {
                    _Joint_Vel_Rot_rad_s = value;
                }
                else
                {
                    _Joint_Vel_Rot_rad_s = 0;
                }
            }
        }

        private double _Joint_Vel_Line_m_s;
        public virtual double Joint_Vel_Line_m_s
        {
            get
            {
                return _Joint_Vel_Line_m_s;
            }
            protected set
            {
                if (value >= 0)
                {
                    _Joint_Vel_Line_m_s = value;
                }
                else
                {
                    _Joint_Vel_Line_m_s = 0;
                }
            }
        }

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time)
        {
            // PTJ 명령어는 강제로 힘을 줘서 Joint 회전을 시키는 CMD이기 때문에 시뮬레이션이 무의미하다.
            return GetSimulateState(preCMD, arm, real_current_time, out List<Transform> _);
        }
        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time, out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            // 관절 공간의 시간비 보간, TCP 는 보간된 관절값의 정기구학
            double percent = (this.TimeNeeded_s > 0 && real_current_time < this.TimeNeeded_s) ? Math.Max(real_current_time, 0) / this.TimeNeeded_s : 1;
            JointValueGroup jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, this.JVG, percent);
            arm.GetArmTrfmSequence(jvg, out Accumulate_ZeroToRootToJoint_m_List);
            // CalPlane is read after the arm is posed at jvg above, so the TCP matches these
            // joints only in this order.
            return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), jvg, arm.ArmOpt.CalPlane, new Vector3d(0, 0, 0));
        }

        protected override double GetTimeNeeded(X_CMD_Computed pre_cmd_cpt)
        {
            // 가장 많이 도는 관절 / 각속도, 마지막 (선형) 축의 이동 / 선속도; 속도 0 은 시간 없이 도달
            double rot_s = this.Joint_Vel_Rot_rad_s > 0 ? this.JVG.GetRotMaxDifference_rad(pre_cmd_cpt.JVG) / this.Joint_Vel_Rot_rad_s : 0;
            double line_s = this.Joint_Vel_Line_m_s > 0 ? this.JVG.GetLineMaxDifference(pre_cmd_cpt.JVG) / this.Joint_Vel_Line_m_s : 0;
            // The slower axis sets the time. A 0.5 rad turn at 0.25 rad/s takes 2 s and a 0.1 m
            // move at 0.1 m/s takes 1 s, so the move takes 2 s.
            return Math.Max(rot_s, line_s);
        }
    }
    //////////////////Joint_type//////////////////

    // X_CMD_PTJ 명령어는 robot의 joint를 지정한 tcp 포즈로 이동시키기때문에 
    // X_CMD_PTJ_Computed에는 1. Joint_Ang_Vel_deg_s 2.Joint_Line_Val_mm_s 가 채워져야 한다. 
    // 그러나 abs class인 X_CMD_JointType_Computed 에 이미 각속도, 선형속도 변수가 존재하기 때문에 X_CMD_PTJ_Computed는 꽉 찼다.

    public class X_CMD_Joint_Computed : X_CMD_JointType_Computed
    {
        public X_CMD_Joint_Computed(ArmXD robot, JointValueGroup jvg, double rotvel_deg_s, double line_vel_mm_s, X_CMD_Computed preCMD_CPT = null)
        {
            // A first command is its own previous one, so its time comes out as 0 s.
            this.Prev_CMD_Computed = preCMD_CPT ?? this;
            this.JVG = jvg;
            ArmXD newArm = new ArmXD(robot, false);
            newArm.GetArmTrfmSequence(jvg);
            // The target TCP is read after newArm is posed at jvg, so it matches these joints.
            this.Space_Target_mm = newArm.ArmOpt.CalPlane;
            this.Joint_Vel_Rot_rad_s = rotvel_deg_s * Math.PI / 180.0;
            this.Joint_Vel_Line_m_s = line_vel_mm_s * 0.001;
            // SetTaskTime comes last because it reads JVG and both speeds.
            SetTaskTime(robot);
        }
    }

    /// <summary>
    /// A joint move given as raw joint values in mm and deg, with joint speeds in deg/s and mm/s.
    /// </summary>
    public class X_CMD_Joint : X_CMD
    {
        public List<double> RawJointValue_mm_deg { get; protected set; }


        public double Joint_Ang_Vel_deg_s { get; set; }

        public double Joint_Line_Vel_mm_s { get; set; }
        public X_CMD_Joint(List<double> rawjointValue_mm_deg, double angvel_deg_s, double joint_linvel_mm_s)
        {
            // 회전변수와 선형 변수 공간을 전부 갖고 있는 클래스
            this.RawJointValue_mm_deg = rawjointValue_mm_deg;
            this.Joint_Ang_Vel_deg_s = angvel_deg_s;
            this.Joint_Line_Vel_mm_s = joint_linvel_mm_s;
        }

        public override X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed pre_cmp_cmd, ref List<TimerJVG> timer_jvgs)
        {
            // CPT 계산 이후, CPT의 Joint_Ang_Vel_Spd_deg_s, Joint_Line_Vel_mm_s 관절 각속도, 선형속도를 명시해주면 된다.            
            return new X_CMD_Joint_Computed(robot, robot.GetJointValueGroup(this.RawJointValue_mm_deg), this.Joint_Ang_Vel_deg_s, this.Joint_Line_Vel_mm_s, pre_cmp_cmd);
        }
        public override string ToString()
        {
            return "Joint";
        }
    }

    // X_CMD_LINE_Fixed_Value_Computed 명령어는 robot의 joint를 지정한 pln 포즈로 이동시키기때문에 
    // Joint 공간의 속도가 필요없다.
    public class X_CMD_LINE_Fixed_Value : X_CMD_LINE
    {
        public List<double> Raw_FixedValues_mm_deg;

        public X_CMD_LINE_Fixed_Value(Plane plane_mm, double lineVel_mm_s = 100) : base(plane_mm, lineVel_mm_s)
        {
            // This replaces the LINE command type set by the base constructor.
            Command = CommandType.lf;
        }

        // Make DefaultSet FixedValues from ArmCore
        public void MakeDefaultSetFixedValues(ArmXD robot)
        {
            // Manipulation values come first, then flange and base wrists. ToString reads index 0
            // as the type and indices 1 to 4 as A, B, G and D.
            List<double> manip_wrists = robot.ArmOpt.Default_SetManipulations_mm_deg;
            List<double> finflange_wrists = robot.ArmOpt.Default_SetFlange_And_BaseWrists_mm_deg;

            Raw_FixedValues_mm_deg = new List<double>();
            Raw_FixedValues_mm_deg.AddRange(manip_wrists);
            Raw_FixedValues_mm_deg.AddRange(finflange_wrists);
        }

        // Get DefaultSet FixedValues from ArmCore
        public List<double> GetDefaultSetFixedValues(ArmXD robot)
        {
            // This builds the same list as MakeDefaultSetFixedValues but returns it without
            // storing it.
            List<double> combined_FixedValues;
            List<double> manip_wrists = robot.ArmOpt.Default_SetManipulations_mm_deg;
            List<double> finflange_wrists = robot.ArmOpt.Default_SetFlange_And_BaseWrists_mm_deg;

            combined_FixedValues = new List<double>();
            combined_FixedValues.AddRange(manip_wrists);
            combined_FixedValues.AddRange(finflange_wrists);

            return combined_FixedValues;
        }

        public JointValueGroup GetNewPrevJointGroup(JointValueGroup prev_joints, List<double> fixed_values_mm_deg)
        {
            JointValueGroup fake_jvg = prev_joints.WithFixedValues(fixed_values_mm_deg);
            // Fixed 된  Value와 동일한 JVG를 둠으로써 보간된 값을 합산시켜 줌으로써 계산이 진행된다.
            return prev_joints + fake_jvg;
        }

        public override X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed preCMD_CPT, ref List<TimerJVG> timer_jvgs)
        {
            // 없는 경우 Default로 셋팅해줘서 Computed 클래스로 넘긴다.
            if (this.Raw_FixedValues_mm_deg == null)
            {
                MakeDefaultSetFixedValues(robot);
            }

            // Defaults are filled only when the list is null, and they stay on this command, so
            // its text shows FIXVAL afterwards. An empty list is passed on as it is.
            return new X_CMD_LINE_Fixed_Value_Computed(robot, this.Space_Target_mm, this.Line_Space_Vel_mm_s, ref timer_jvgs, this.Raw_FixedValues_mm_deg, preCMD_CPT);
        }

        /// <summary>
        /// Codes 0 to 3 give LEFT, RIGHT, TOP and INTER. Any other token is written after "ERROR_",
        /// so "1.5" gives ERROR_1.5.
        /// </summary>
        private string Chromos_Type_Conv(string token)
        {
            string convVal;
            if (token == "0")
            {
                convVal = "LEFT";
            }
            else if (token == "1")
            {
                convVal = "RIGHT";
            }
            else if (token == "2")
            {
                convVal = "TOP";
            }
            else if (token == "3")
            {
                convVal = "INTER";
            }
            else
            {
                convVal = "ERROR_" + token;
            }
            return convVal;
        }


        public override string ToString()
        {
            // Make FixedValues use for Command LINE_FIXED
            string fixedTypeStr;
            if (this.Raw_FixedValues_mm_deg == null || this.Raw_FixedValues_mm_deg.Count == 0)
            {
                return base.ToString(); // no fixed values: no FIXVAL (none given yet: the arm's defaults are set when computed)
            }
            // Values are printed with the current culture. 2.0 prints as "2" and reads as TOP.
            string[] tokens = this.Raw_FixedValues_mm_deg.Select(v => v.ToString()).ToArray();
            string chromos = Chromos_Type_Conv(tokens[0]);
            // A missing value leaves only its letter: [1] alone gives "A B G TRIGHT".
            string Alpha = "A" + tokens.ElementAtOrDefault(1);
            string Beta = "B" + tokens.ElementAtOrDefault(2);
            string Gamma = "G" + tokens.ElementAtOrDefault(3);
            string Delta_wc = "D" + tokens.ElementAtOrDefault(4);
            // Only INTER carries the D value: [3,10,20,30,5] gives "A10 B20 G30 TINTERD5".
            if (chromos == "INTER")
            {
                string Type = "T" + chromos + Delta_wc;
                fixedTypeStr = Alpha + " " + Beta + " " + Gamma + " " + Type;
            }
            else
            {
                string Type = "T" + chromos;
                fixedTypeStr = Alpha + " " + Beta + " " + Gamma + " " + Type;
            }
            string poseType = "uvw";
            // FixedVal 값은 pose type이 해당 값으로 고정된다.           

            return $"PLN({this.Space_Target_mm.ToFurobUVW()}, {poseType}) -> LINE {Line_Space_Vel_mm_s}, FIXVAL {fixedTypeStr}";
        }
    }

    public class X_CMD_LINE_Fixed_Value_Computed : X_CMD_Computed
    {
        public List<double> SetFixedValues_mm_deg;

        private double _Line_Space_Vel_m_s;
        // line vel m/s
        public virtual double Line_Space_Vel_m_s
        {
            get
            {
                return _Line_Space_Vel_m_s;
            }
            private set
            {
                if (value >= 0)
                {
                    _Line_Space_Vel_m_s = value;
                }
                else
                {
                    _Line_Space_Vel_m_s = 0;
                }

            }
        }

        public JointValueGroup GetNewPrevJointGroup(JointValueGroup prevCmd_jointgroup, JointValueGroup prevPJV_jointgroup, double localpercent, List<double> fixed_values_mm_deg)
        {
            // 역기구학 연산으로 인해 생성된 값과는 다르게 이전 joint와 합연산을 수행한 이후에 이전 보간 값을 리턴함으로써 joint 값의 유지가 발생된다.
            JointValueGroup fake_jvg = prevCmd_jointgroup.WithFixedValues(fixed_values_mm_deg);
            return (UtilityF.InterpolationJointValueGroup(prevCmd_jointgroup, prevPJV_jointgroup, localpercent) + fake_jvg) - fake_jvg;
        }

        public JointValueGroup GetNewPrevJointGroup(JointValueGroup prev_joints, List<double> fixed_values_mm_deg)
        {
            JointValueGroup fake_jvg = prev_joints.WithFixedValues(fixed_values_mm_deg);
            // Fixed 된  Value와 동일한 JVG를 둠으로써 보간된 값을 합산시켜 줌으로써 계산이 진행된다.
            return prev_joints + fake_jvg;
        }

        private List<double> ConvertFixedValues(List<double> fixed_values_mm_deg)
        {
            return null;
        }

        // List<double> 형결과 혹은 List<double> 은 모두 fix 값으로 각폭의 관계에 대한 정보만 담긴다.
        // 예를 들어서 [0,90,0,0,0] 이 주어진다면, 로봇팔의 Flange 조인트 affter-wrist(손목 뒤에 달린 조인트 바디) 2개의 위치를 고정시킨채로 Plane 만 이동시키는 형태의 Transform이 발생된다. 
        // 이때 90도의 의미라는 것은 오른쪽 팔, 왼쪽 팔 2가지의 상태에서 일차적으로 90도가 되도록 fix 값이 계산된다는 것이고,
        // 최종적으로 완료된 이후에는 이 90도의 fix 값을 충족하지 않을수도 있다. 
        // 하지만 클래스에서 중요한 것은 FixValue르 ㄹ지키게 될 경우에는 Articulate가 부드럽게 이어질 수 있다는 특성을 이용함으로써 의도한 Trasnformation Rotation 계산을 강제하는 심이다.
        public X_CMD_LINE_Fixed_Value_Computed(ArmXD arm, Plane target_mm, double line_vel_mm_per_s, ref List<TimerJVG> timer_jvgs, List<double> fixed_values_mm_deg, X_CMD_Computed preCMD_CPT = null)
        {
            #region Setting ErrorInfo

            X_CMD_Computed preCMD = null;
            JointValueGroup pre_jvg;
            ArmXD preArm;

            // On the first try
            if (preCMD_CPT == null)
            {
                // For a first command, a fresh arm is built from the options and this command
                // stands as its own previous one.
                preArm = new ArmXD(arm.ArmOpt, true);
                preCMD = this;

                // Set prev jvg
                if (fixed_values_mm_deg.Count == 0)
                {
                    // No input fix values
                    pre_jvg = preArm.GetJointValueGroup(preArm.ArmOpt.Default_JointValues_mm_deg);
                }
                else
                {
                    // With input fix values
                    pre_jvg = GetNewPrevJointGroup(preArm.GetJointValueGroup(preArm.ArmOpt.Default_JointValues_mm_deg), fixed_values_mm_deg);
                }
            }
            // Object copy
            else
            {
                // CopyConstructor
                preArm = new ArmXD(arm, true);
                // Unlike a first command, the fixed values are applied here even when the list is
                // empty.
                pre_jvg = GetNewPrevJointGroup(preCMD_CPT.JVG, fixed_values_mm_deg);
                preCMD = preCMD_CPT;
            }

            // Recalue the arm from the previous joints
            preArm.GetArmTrfmSequence(pre_jvg);

            // Set Prev&New Arm Precise Information
            ArmXD newArm = new ArmXD(preArm, true);
            JointValueGroup current_jv = pre_jvg;
            // The error is measured between the target and the moving arm's CalPlane.
            CMD_cmp_error_info error_info = new CMD_cmp_error_info(target_mm, newArm.ArmOpt.CalPlane, arm.ArmOpt.CalPlane);

            // Loop setting ( Computing arm move ~ critical )
            while (!error_info.IsErrorPasses() && error_info.iter < 100)
            {
                // Each step moves the joints toward a plane along the line, then applies the fixed
                // values again, so every iteration keeps them.
                JointValueGroup temp = GetNewPrevJointGroup(current_jv + newArm.GetJointValueSecond(GetLineStepPlane(preArm.ArmOpt.CalPlane, error_info)), fixed_values_mm_deg);
                // newArm must be posed before the error info is rebuilt, because the error is read
                // from its CalPlane.
                newArm.GetArmTrfmSequence(temp);

                // Update jointgroup
                current_jv = temp;

                // The iteration count is carried in the new error info. The loop stops when the
                // error passes or after 100 steps, and the last joints are kept either way.
                error_info = new CMD_cmp_error_info(target_mm, newArm.ArmOpt.CalPlane, arm.ArmOpt.CalPlane) { iter = error_info.iter + 1 };
                // ErrorBounds[1] must be a CMD_cmp_error_bound_dynamic, or this cast throws.
                Console.WriteLine($" Error_BallBoth : {((CMD_cmp_error_bound_dynamic)error_info.ErrorBounds[1]).Error_Diagonal}");
            }

            #endregion
            // Basic setting 
            this.Prev_CMD_Computed = preCMD;
            this.JVG = current_jv;
            this.Space_Target_mm = target_mm;
            this.Error_Info = error_info;

            // Computing Class
            preArm.MovedArm = newArm; // for CMD inner visualize.

            #region LINE 선형 속도(trfm 변화 순수 관점) 계산

            double difMark = 0;

            // 기하 체계 연산 오류를 읽어서 완료한 계산평면과 타겟의 차이를 비교하여 표시 및 마크에서 짜낸 Shake 오류 정보 수집

            double Base_epsilon_location = Math.Abs(Error_Info.targetPln_swing.Origin.X - Error_Info.targetPln_arm.Origin.X); // 어차피 Lc 값이 같으니까. X Origin값, Y Origin 값 모두 합쳐져서 Mark 값이 되고 이는 3차원 상에서 원에 근사하게 수렴한다.
            double Fix_epsilon_location = Math.Abs(Error_Info.targetPln_swing.Origin.Y - Error_Info.targetPln_arm.Origin.Y); // 어차피 Lc 값이 같으니까. X Origin값, Y Origin 값 모두 합쳐져서 Mark 값이 되고 이는 3차원 상에서 원에 근사하게 수렴한다.
            // Only the X and Y gaps between the two planes count: gaps of 3 and 4 give a mark of
            // 5.
            double total_epsilon_location = Math.Sqrt((Base_epsilon_location * Base_epsilon_location) + (Fix_epsilon_location * Fix_epsilon_location));
            difMark = total_epsilon_location;
            #endregion
            // LINE 에서는 차이만큼 순수 값만 그대로 부여하면 된다.
            this.Line_Space_Vel_m_s = line_vel_mm_per_s * 0.001;
            // maxV is 2v/√3, so at 0.1 m/s it is about 0.1155 m/s.
            double maxV = Math.Sqrt(Math.Pow(this.Line_Space_Vel_m_s, 2) / 3) * 2; // X,Y,Z 로 균등하게 분배되어있다는 가정히에 maxVel 값

            double t;

            // A zero mark or zero speed gives t = 0, which also avoids dividing by a zero maxV.
            if (difMark != 0 && this.Line_Space_Vel_m_s > 0)
            {
                t = difMark / maxV;
            }
            else
            {
                t = 0;
            }

            // The entry's time comes from the mark. TimeNeeded_s instead comes from the distance
            // between the origins.
            timer_jvgs.Add(new TimerJVG { FinishedTime_s = t, JVG = this.JVG, Target_mm = target_mm });
            // SetTaskTime must come after the speed and target are set, because GetLineTimeNeeded
            // reads both.
            SetTaskTime(arm);
        }

        protected override double GetTimeNeeded(X_CMD_Computed pre_cmd_cpt)
        {
            // The time is the origin distance over the speed: 150 mm at 0.1 m/s takes 1.5 s.
            return GetLineTimeNeeded(pre_cmd_cpt, this.Line_Space_Vel_m_s);
        }
        public X_Arm_State GetSimulateStateByRefJoint(X_CMD_Computed preCMD, JointValueGroup ref_joint, ArmXD arm, double real_current_time)
        {
            return GetLineState(ref_joint, arm, real_current_time, out List<Transform> _);
        }

        public X_Arm_State GetSimulateStateByRefJoint(X_CMD_Computed preCMD, JointValueGroup ref_joint, ArmXD arm, double real_current_time, out List<Transform> accumulate_zero2root2joint_m_list)
        {
            return GetLineState(ref_joint, arm, real_current_time, out accumulate_zero2root2joint_m_list);
        }

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time)
        {
            // fix를 이용해서 그대로 계산하였으니까, 그대로 뽑고 시각화 해주면 됨.
            // Fix value 계산 방식은 다를지언정 결과는 LINE 계산 방식이랑 같으니까 LINE계산 방식으로 시뮬레이팅 위임.
            return GetSimulateStateByRefJoint(preCMD, this.JVG, arm, real_current_time);
        }

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time, out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            return GetSimulateStateByRefJoint(preCMD, this.JVG, arm, real_current_time, out Accumulate_ZeroToRootToJoint_m_List);
        }
    }
    //////////////////PTJ_type//////////////////
    public class X_CMD_PTJ : X_CMD
    {
        public Plane RealTarget;
        public double Joint_Ang_Vel_deg_s { get; set; }
        public double Joint_Line_Vel_mm_s { get; set; }

        public X_CMD_PTJ(Plane plane, double joint_ang_vel_deg_s = 10, double joint_line_vel_mm_s = 100)
        {
            RealTarget = plane;
            this.Joint_Ang_Vel_deg_s = joint_ang_vel_deg_s;
            this.Joint_Line_Vel_mm_s = joint_line_vel_mm_s;
            // The pose is set so that ToTimerJVG gives this target. Joint-only commands leave it
            // at the default.
            Robtarget.Pose = Pose_m(plane);
        }

        public override X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed preCMD_CPT, ref List<TimerJVG> timer_jvgs)
        {
            return new X_CMD_PTJ_Computed(robot, this.RealTarget, this.Joint_Ang_Vel_deg_s, this.Joint_Line_Vel_mm_s, preCMD_CPT);
        }

        public override string ToString()
        {
            double Vel;

            string poseType = "uvw";
            // The text needs one speed at 0. An angular speed of 0 writes the line speed, even if
            // that is 0 too; a line speed of 0 writes the angular speed; two non-zero speeds give
            // the error text.
            if (this.Joint_Ang_Vel_deg_s == 0)
            {
                Vel = Joint_Line_Vel_mm_s;
                return $"PLN({this.RealTarget.ToFurobUVW()}, {poseType}) -> PTJ {Vel}(Pose output meter, m/s) "; // line joint
            }
            else if (this.Joint_Line_Vel_mm_s == 0)
            {
                Vel = Joint_Ang_Vel_deg_s;
                return $"PLN({this.RealTarget.ToFurobUVW()}, {poseType}) -> PTJ {Vel}(Pose output meter, rad/s)"; // rotate joint
            }

            return "ErrorBound : IS YOUR JOINT VELOCITY BY DEGREE, OR BY MILLIMETER ? UNKNOWN !"; // the CMD has not setted for joint type.
        }
    }
    public class X_CMD_LINE : X_CMD
    {
        public Plane Space_Target_mm;
        public double Line_Space_Vel_mm_s;// 인스펙터의 3D 공간의, PLane1에서 Plane2로 직선 이동시키는 명령어 일반화를 위한 Command 클래스

        public X_CMD_LINE(Plane plane_mm, double lineVel_mm_s = 100)
        {
            Space_Target_mm = plane_mm;
            Line_Space_Vel_mm_s = lineVel_mm_s;
            Command = CommandType.l;
            Robtarget.Pose = Pose_m(plane_mm);
        }

        public override X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed preCMD_CPT, ref List<TimerJVG> timer_jvgs)
        {
            // command text 에 FIXVAL 이 없기 때문에 fix value는 비우고 넘긴다!
            return new X_CMD_LINE_Computed(robot, this.Space_Target_mm, this.Line_Space_Vel_mm_s, ref timer_jvgs, preCMD_CPT);
        }

        public override string ToString()
        {
            // m/s 와 mm/s 때문에 문법 체계가 자꾸 바뀌면 자칫하면 실수할 수 있다. 그래서 string 작성하는 Literal code는 되도록이면 같은 방식을 사용하는 것이 좋다.
            string poseType = "uvw";
            return $"PLN({this.Space_Target_mm.ToFurobUVW()}, {poseType}) -> LINE {Line_Space_Vel_mm_s}";
        }
    }
    /// <summary>
    /// A LINE move computed by stepping the joints along the line from the previous TCP until the
    /// error passes or 100 steps are done.
    /// </summary>
    public class X_CMD_LINE_Computed : X_CMD_Computed
    {
        private double _Line_Space_Vel_m_s;
        // line vel m/s
        public virtual double Line_Space_Vel_m_s
        {
            get
            {
                return _Line_Space_Vel_m_s;
            }
            private set
            {
                if (value >= 0)
                {
                    _Line_Space_Vel_m_s = value;
                }
                else
                {
                    _Line_Space_Vel_m_s = 0;
                }

            }
        }

        public X_CMD_LINE_Computed(ArmXD arm, Plane target_mm, double line_vel_mm_s, ref List<TimerJVG> timer_jvgs, X_CMD_Computed preCMD_CPT = null)
        {
            #region Setting ErrorInfo

            X_CMD_Computed preCMD = null;
            JointValueGroup pre_jvg;
            ArmXD preArm;

            // On the first try
            if (preCMD_CPT == null)
            {
                preArm = new ArmXD(arm.ArmOpt, true);
                preCMD = this;

                // Set prev jvg
                pre_jvg = preArm.GetJointValueGroup(preArm.ArmOpt.Default_JointValues_mm_deg);
            }
            // Object copy
            else
            {
                // Unlike a first command, this starts from the previous computed command's joints.
                preArm = new ArmXD(arm, true);
                pre_jvg = preCMD_CPT.JVG;
                preCMD = preCMD_CPT;
            }

            // Recalue the arm from the previous joints
            preArm.GetArmTrfmSequence(pre_jvg);

            // Set Prev&New Arm Precise Information
            ArmXD newArm = new ArmXD(preArm, true);
            JointValueGroup current_jv = pre_jvg;
            CMD_cmp_error_info error_info = new CMD_cmp_error_info(target_mm, newArm.ArmOpt.CalPlane, arm.ArmOpt.CalPlane);

            // The entry is added to the list before it is filled. Its time, joints and target are
            // set at the end, and the same object in the list sees them.
            TimerJVG timer_jvg = new TimerJVG();
            // Loop setting ( Computing arm move ~ critical )
            while (!error_info.IsErrorPasses() && error_info.iter < 100)
            {
                JointValueGroup temp = current_jv + newArm.GetJointValueSecond(GetLineStepPlane(preArm.ArmOpt.CalPlane, error_info));
                newArm.GetArmTrfmSequence(temp.Clone());
                current_jv = temp;

                error_info = new CMD_cmp_error_info(target_mm, newArm.ArmOpt.CalPlane, arm.ArmOpt.CalPlane) { iter = error_info.iter + 1 };
            }

            #endregion

            // Basic setting 
            this.Prev_CMD_Computed = preCMD;
            this.JVG = current_jv;
            this.Space_Target_mm = target_mm;
            timer_jvgs.Add(timer_jvg);
            this.Error_Info = error_info;

            // Computing Class
            preArm.MovedArm = newArm; // for CMD inner visualize.

            #region LINE 선형 속도(trfm 변화 순수 관점) 계산

            double difMark = 0;

            // 기하 체계 연산 오류를 읽어서 완료한 계산평면과 타겟의 차이를 비교하여 표시 및 마크에서 짜낸 Shake 오류 정보 수집

            double Base_epsilon_location = Math.Abs(Error_Info.targetPln_swing.Origin.X - Error_Info.targetPln_arm.Origin.X); // 어차피 Lc 값이 같으니까. X Origin값, Y Origin 값 모두 합쳐져서 Mark 값이 되고 이는 3차원 상에서 원에 근사하게 수렴한다.
            double Fix_epsilon_location = Math.Abs(Error_Info.targetPln_swing.Origin.Y - Error_Info.targetPln_arm.Origin.Y); // 어차피 Lc 값이 같으니까. X Origin값, Y Origin 값 모두 합쳐져서 Mark 값이 되고 이는 3차원 상에서 원에 근사하게 수렴한다.
            double total_epsilon_location = Math.Sqrt((Base_epsilon_location * Base_epsilon_location) + (Fix_epsilon_location * Fix_epsilon_location));
            difMark = total_epsilon_location;
            #endregion
            // LINE 에서는 차이만큼 순수 값만 그대로 부여하면 된다.
            this.Line_Space_Vel_m_s = line_vel_mm_s * 0.001;
            double maxV = Math.Sqrt(Math.Pow(this.Line_Space_Vel_m_s, 2) / 3) * 2; // X,Y,Z 로 균등하게 분배되어있다는 가정히에 maxVel 값

            double t;

            if (difMark != 0 && this.Line_Space_Vel_m_s > 0)
            {
                t = difMark / maxV;
            }
            else
            {
                t = 0;
            }

            timer_jvg.FinishedTime_s = t;
            timer_jvg.JVG = this.JVG;
            timer_jvg.Target_mm = target_mm;
            SetTaskTime(arm);
        }

        protected override double GetTimeNeeded(X_CMD_Computed pre_cmd_cpt)
        {
            return GetLineTimeNeeded(pre_cmd_cpt, this.Line_Space_Vel_m_s);
        }
        public X_Arm_State GetSimulateStateByRefJoint(X_CMD_Computed preCMD, JointValueGroup ref_joint, ArmXD arm, double real_current_time)
        {
            // AbsClass에서 계산이 진행되지 않았을 때, Return으로 현재까지 시뮬레이션 하였던 Xarm_State를 반환하여 그대로 시뮬레이션만 진행하기 위한 동작부이다.
            if (this.TimeNeeded_s >= 0 && this.TimeNeeded_s <= real_current_time)
            {
                arm.GetArmTrfmSequence(this.JVG);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), this.JVG, this.Space_Target_mm, this.Error_Info.CurError); // 계산을 아직 진행하지 않아 시간비 보간 진행 (3/3)에 대한 것이므로 걍 넘어간다.
                // 전체 시간에서 1시간이고, 현재 시뮬레이션 시간이 2시간이면 2가 현재시간보다 크므로 return Xarm_state -> 값이 없기 때문에 CMD는 next로 자동갱신된 이후 다시 위의 메소드 invoke 과정을 거쳐서 계산을 한다.
            }


            // With zero time, this else branch runs only for a negative time, since any other time
            // takes the branch above. A negative time below the end gives a negative percent.
            if (this.TimeNeeded_s != 0)
            {
                // 시간의 비례에 따른 구간 보간
                // 시간비 보간(진행 퍼센트)
                double percent = (real_current_time / this.TimeNeeded_s);

                double localpercent = percent; // lineval은 시간 보간을 진행해야 하는 유일한 CMD 클래스, 1번 계산이 완료되었음으로, 기존 1,2,3 상태는 전부 퐐괴된다. 그러므로 localpercent = percent임    

                // The joints go toward ref_joint while the TCP plane goes toward Space_Target_mm,
                // so with a different ref_joint the two can disagree.
                JointValueGroup pre_calcated_jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, ref_joint, localpercent);
                // 현재 CMD 경로 사이를 만드는 수식, 현재 CMD에 대한 경로 보간 값들은 이전 JointValueGroup에 의해 이미 계산되는 과정을 거치고, 경로 보간 값들을 CMD를 이용해 계산하는 과정이다.
                Plane tcp_plane = UtilityF.InterpolationBetweenPlanes(this.Prev_CMD_Computed.Space_Target_mm, this.Space_Target_mm, localpercent);
                arm.GetArmTrfmSequence(pre_calcated_jvg);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), pre_calcated_jvg, tcp_plane, new Vector3d(0, 0, 0));
            }
            else
            {
                // CMD 시간보간 수치가 0일 경우 걍 계산 끝
                // 최종 도달위치는 = Space_Target_mm 
                JointValueGroup pre_calcated_jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, ref_joint, 1);
                arm.GetArmTrfmSequence(pre_calcated_jvg);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), pre_calcated_jvg, this.Space_Target_mm, this.Error_Info.CurError);
            }
        }

        public X_Arm_State GetSimulateStateByRefJoint(X_CMD_Computed preCMD, JointValueGroup ref_joint, ArmXD arm, double real_current_time, out List<Transform> accumulate_zero2root2joint_m_list)
        {
            // AbsClass에서 계산이 진행되지 않았을 때, Return으로 현재까지 시뮬레이션 하였던 Xarm_State를 반환하여 그대로 시뮬레이션만 진행하기 위한 동작부이다.
            if (this.TimeNeeded_s >= 0 && this.TimeNeeded_s <= real_current_time)
            {
                // Past the end this goes through GetSimulateState, so it ends at this.JVG whatever
                // ref_joint is.
                return GetSimulateState(preCMD, arm, real_current_time, out accumulate_zero2root2joint_m_list);

                // 계산을 아직 진행하지 않아 시간비 보간 진행 (3/3)에 대한 것이므로 걍 넘어간다.
                // 전체 시간에서 1시간이고, 현재 시뮬레이션 시간이 2시간이면 2가 현재시간보다 크므로 return Xarm_state -> 값이 없기 때문에 CMD는 next로 자동갱신된 이후 다시 위의 메소드 invoke 과정을 거쳐서 계산을 한다.
            }

            accumulate_zero2root2joint_m_list = new List<Transform>();

            if (this.TimeNeeded_s != 0)
            {
                // 시간의 비례에 따른 구간 보간
                // 시간비 보간(진행 퍼센트)
                double percent = (real_current_time / this.TimeNeeded_s);

                double localpercent = percent; // lineval은 시간 보간을 진행해야 하는 유일한 CMD 클래스, 1번 계산이 완료되었음으로, 기존 1,2,3 상태는 전부 퐐괴된다. 그러므로 localpercent = percent임

                JointValueGroup pre_calcated_jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, ref_joint, localpercent);
                // 현재 CMD 경로 사이를 만드는 수식, 현재 CMD에 대한 경로 보간 값들은 이전 JointValueGroup에 의해 이미 계산되는 과정을 거치고, 경로 보간 값들을 CMD를 이용해 계산하는 과정이다.
                Plane tcp_plane = UtilityF.InterpolationBetweenPlanes(this.Prev_CMD_Computed.Space_Target_mm, this.Space_Target_mm, localpercent);
                arm.GetArmTrfmSequence(pre_calcated_jvg, out accumulate_zero2root2joint_m_list);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), pre_calcated_jvg, tcp_plane, new Vector3d(0, 0, 0));
            }
            else
            {
                // CMD 시간보간 수치가 0일 경우 걍 계산 끝
                // 최종 도달위치는 = Space_Target_mm 
                JointValueGroup pre_calcated_jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, ref_joint, 1);
                arm.GetArmTrfmSequence(pre_calcated_jvg, out accumulate_zero2root2joint_m_list);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), pre_calcated_jvg, this.Space_Target_mm, this.Error_Info.CurError);
            }
        }

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time)
        {
            // AbsClass에서 계산이 진행되지 않았을 때, Return으로 현재까지 시뮬레이션 하였던 Xarm_State를 반환하여 그대로 시뮬레이션만 진행하기 위한 동작부이다.
            if (this.TimeNeeded_s >= 0 && this.TimeNeeded_s <= real_current_time)
            {
                // At or past the end the arm is posed at the final joints and the state carries
                // the remaining error.
                arm.GetArmTrfmSequence(this.JVG);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), this.JVG, this.Space_Target_mm, this.Error_Info.CurError); // 계산을 아직 진행하지 않아 시간비 보간 진행 (3/3)에 대한 것이므로 걍 넘어간다.
                // 전체 시간에서 1시간이고, 현재 시뮬레이션 시간이 2시간이면 2가 현재시간보다 크므로 return Xarm_state -> 값이 없기 때문에 CMD는 next로 자동갱신된 이후 다시 위의 메소드 invoke 과정을 거쳐서 계산을 한다.
            }


            // This uses the same time split as GetSimulateStateByRefJoint with this.JVG as the
            // reference.
            if (this.TimeNeeded_s != 0)
            {
                // 시간의 비례에 따른 구간 보간
                // 시간비 보간(진행 퍼센트)
                double percent = (real_current_time / this.TimeNeeded_s);

                double localpercent = percent; // lineval은 시간 보간을 진행해야 하는 유일한 CMD 클래스, 1번 계산이 완료되었음으로, 기존 1,2,3 상태는 전부 퐐괴된다. 그러므로 localpercent = percent임

                JointValueGroup pre_calcated_jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, this.JVG, localpercent);
                // 현재 CMD 경로 사이를 만드는 수식, 현재 CMD에 대한 경로 보간 값들은 이전 JointValueGroup에 의해 이미 계산되는 과정을 거치고, 경로 보간 값들을 CMD를 이용해 계산하는 과정이다.
                Plane tcp_plane = UtilityF.InterpolationBetweenPlanes(this.Prev_CMD_Computed.Space_Target_mm, this.Space_Target_mm, localpercent);
                arm.GetArmTrfmSequence(pre_calcated_jvg);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), pre_calcated_jvg, tcp_plane, new Vector3d(0, 0, 0));
            }
            else
            {
                // CMD 시간보간 수치가 0일 경우 걍 계산 끝
                // 최종 도달위치는 = Space_Target_mm 
                JointValueGroup pre_calcated_jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, this.JVG, 1);
                arm.GetArmTrfmSequence(pre_calcated_jvg);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), pre_calcated_jvg, this.Space_Target_mm, this.Error_Info.CurError);
            }
        }

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time, out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            // AbsClass에서 계산이 진행되지 않았을 때, Return으로 현재까지 시뮬레이션 하였던 Xarm_State를 반환하여 그대로 시뮬레이션만 진행하기 위한 동작부이다.
            if (this.TimeNeeded_s >= 0 && this.TimeNeeded_s <= real_current_time)
            {
                // At or past the end the arm is posed at the final joints and the state carries
                // the remaining error.
                arm.GetArmTrfmSequence(this.JVG, out Accumulate_ZeroToRootToJoint_m_List);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), this.JVG, this.Space_Target_mm, this.Error_Info.CurError); // 계산을 아직 진행하지 않아 시간비 보간 진행 (3/3)에 대한 것이므로 걍 넘어간다.
                // 전체 시간에서 1시간이고, 현재 시뮬레이션 시간이 2시간이면 2가 현재시간보다 크므로 return Xarm_state -> 값이 없기 때문에 CMD는 next로 자동갱신된 이후 다시 위의 메소드 invoke 과정을 거쳐서 계산을 한다.
            }

            Accumulate_ZeroToRootToJoint_m_List = new List<Transform>();

            if (this.TimeNeeded_s != 0)
            {
                // 시간의 비례에 따른 구간 보간
                // 시간비 보간(진행 퍼센트)
                double percent = (real_current_time / this.TimeNeeded_s);

                double localpercent = percent; // lineval은 시간 보간을 진행해야 하는 유일한 CMD 클래스, 1번 계산이 완료되었음으로, 기존 1,2,3 상태는 전부 퐐괴된다. 그러므로 localpercent = percent임

                JointValueGroup pre_calcated_jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, this.JVG, localpercent);
                // 현재 CMD 경로 사이를 만드는 수식, 현재 CMD에 대한 경로 보간 값들은 이전 JointValueGroup에 의해 이미 계산되는 과정을 거치고, 경로 보간 값들을 CMD를 이용해 계산하는 과정이다.
                Plane tcp_plane = UtilityF.InterpolationBetweenPlanes(this.Prev_CMD_Computed.Space_Target_mm, this.Space_Target_mm, localpercent);
                arm.GetArmTrfmSequence(pre_calcated_jvg, out Accumulate_ZeroToRootToJoint_m_List);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), pre_calcated_jvg, tcp_plane, new Vector3d(0, 0, 0));
            }
            else
            {
                // CMD 시간보간 수치가 0일 경우 걍 계산 끝
                // 최종 도달위치는 = Space_Target_mm 
                JointValueGroup pre_calcated_jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, this.JVG, 1);
                arm.GetArmTrfmSequence(pre_calcated_jvg, out Accumulate_ZeroToRootToJoint_m_List);
                return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), pre_calcated_jvg, this.Space_Target_mm, this.Error_Info.CurError);
            }
        }
    }

    public class X_CMD_PTJoint : X_CMD
    {
        public Plane RealTarget;

        public double Joint_Ang_Vel_deg_s { get; set; }
        public double Joint_Line_Vel_mm_s { get; set; }

        public X_CMD_PTJoint(Plane plane, double joint_ang_vel_deg_s = 10, double joint_line_vel_mm_s = 100)
        {
            RealTarget = plane;
            this.Joint_Ang_Vel_deg_s = joint_ang_vel_deg_s;
            this.Joint_Line_Vel_mm_s = joint_line_vel_mm_s;
            // The pose is set so that ToTimerJVG gives this target.
            Robtarget.Pose = Pose_m(plane);
        }

        public override X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed preCMD_CPT, ref List<TimerJVG> timer_jvgs)
        {
            return new X_CMD_PTJoint_Computed(robot, this.RealTarget, this.Joint_Ang_Vel_deg_s, this.Joint_Line_Vel_mm_s, preCMD_CPT);
        }

        public override string ToString()
        {
            double Vel;

            string poseType = "uvw";
            // The same speed rule applies as in X_CMD_PTJ.ToString.
            if (this.Joint_Ang_Vel_deg_s == 0)
            {
                Vel = Joint_Line_Vel_mm_s;
                return $"PLN({this.RealTarget.ToFurobUVW()}, {poseType}) -> PTJ {Vel}(Pose output meter, m/s) "; // line joint
            }
            else if (this.Joint_Line_Vel_mm_s == 0)
            {
                Vel = Joint_Ang_Vel_deg_s;
                return $"PLN({this.RealTarget.ToFurobUVW()}, {poseType}) -> PTJ {Vel}(Pose output meter, rad/s)"; // rotate joint
            }

            return "ErrorBound : IS YOUR JOINT VELOCITY BY DEGREE, OR BY MILLIMETER ? UNKNOWN !"; // the CMD has not setted for joint type.
        }
    }
    public class X_CMD_PTJoint_Computed : X_CMD_JointType_Computed
    {
        public X_CMD_PTJoint_Computed(ArmXD arm, Plane realtcp_mm, double rotvel_deg_s, double linevel_mm_s, X_CMD_Computed preCMD_CPT) : base(arm, realtcp_mm, rotvel_deg_s, linevel_mm_s, preCMD_CPT)
        {
        }
    }

    public class X_CMD_PTJ_Computed : X_CMD_JointType_Computed
    {
        public X_CMD_PTJ_Computed(ArmXD arm, Plane realtcp_mm, double rotvel_deg_s, double linevel_mm_s, X_CMD_Computed preCMD_CPT) : base(arm, realtcp_mm, rotvel_deg_s, linevel_mm_s, preCMD_CPT)
        {
        }
    }

    /// <summary>
    /// One timed joint state: the joints, the TCP they should reach and a time. It is the base of
    /// every computed command.
    /// </summary>
    public class TimerJVG
    {
        public TimerJVG()
        {
        }

        // 이전 관절 상태 번호에서 새 관절 상태 번호로 가는 움직임 (축 설정 번호, 움직임 종류)
        public TimerJVG(int prevJointValIndex, int newJointValIndex, int axisConfigIndex, MotionType motion, int a, int b)
        {
            this.PrevJointValIndex = prevJointValIndex;
            this.NewJointValIndex = newJointValIndex;
            this.AxisConfigIndex = axisConfigIndex;
            this.Motion = motion;
        }

        public int PrevJointValIndex { get; }
        public int NewJointValIndex { get; }
        public int AxisConfigIndex { get; }
        public MotionType Motion { get; }

        // 이 관절값으로 도달해야 하는 TCP (mm); 관절값만 주어진 움직임은 Unset
        public Plane Target_mm { get; set; } = Plane.Unset;

        private double _finishedTime_s;

        // Relative time finished calcating JVG
        public double FinishedTime_s
        {
            get
            {
                return _finishedTime_s;
            }
            set
            {
                _finishedTime_s = value;
            }
        }

        private JointValueGroup _jvg;
        // Relative jvg for calcutating or jvg itself
        public JointValueGroup JVG
        {
            get
            {
                return _jvg;
            }
            set
            {
                // Only the first assignment stores the given group itself, and later ones store a
                // clone. Setting null after a value stores null.
                if (this.JVG != null)
                {
                    this._jvg = value?.Clone();
                }
                else
                {
                    this._jvg = value;
                }
            }
        }
    }

    /// <summary>
    /// A computed command holds joints, a target and timing, and links to the previous computed
    /// command. The first command in a chain links to itself.
    /// </summary>
    public abstract class X_CMD_Computed : TimerJVG
    {
        protected X_CMD_Computed()
        {
        }

        // 이전 CMD 의 관절 상태에서 움직이지 않는 CMD (Wait 등)
        protected X_CMD_Computed(ArmXD arm, X_CMD_Computed preCMD_CPT)
        {
            // With no previous command, this one is its own predecessor, with joints from a fresh
            // arm and that arm's CalPlane as target.
            this.Prev_CMD_Computed = preCMD_CPT ?? this;
            if (preCMD_CPT != null)
            {
                this.JVG = preCMD_CPT.JVG;
                this.Space_Target_mm = preCMD_CPT.Space_Target_mm;
            }
            else
            {
                // 첫 CMD: 팔의 기본 관절값
                ArmXD preArm = new ArmXD(arm.ArmOpt, true);
                this.JVG = preArm.PrevJoint;
                this.Space_Target_mm = preArm.ArmOpt.CalPlane;
            }
        }

        // 이 CMD 를 계산한 팔 (GetState 의 시뮬레이션 팔)
        public ArmXD Arm { get; private set; }

        // 팔, 이전 CMD 에서 이 CMD 까지의 시간, Task 안의 누적 끝 시간
        protected void SetTaskTime(ArmXD arm)
        {
            this.Arm = arm;
            // Derived constructors call this last, after JVG, target and speeds are set, because
            // GetTimeNeeded reads them.
            this.TimeNeeded_s = GetTimeNeeded(this.Prev_CMD_Computed);
            // A 2 s command after one ending at 3 s ends at 5 s. A first command ends at its own
            // time.
            this.EndTotalTime = (this.Prev_CMD_Computed == this ? 0 : this.Prev_CMD_Computed.EndTotalTime) + this.TimeNeeded_s;
        }

        // 이전 목표에서 이 목표까지의 직선 거리 / 선속도; 속도 0 은 시간 없이 도달
        protected double GetLineTimeNeeded(X_CMD_Computed pre_cmd_cpt, double line_vel_m_s)
        {
            // Distance in mm times 0.001 gives m, so 250 mm at 0.5 m/s takes 0.5 s.
            return line_vel_m_s > 0 ? pre_cmd_cpt.Space_Target_mm.Origin.DistanceTo(this.Space_Target_mm.Origin) * 0.001 / line_vel_m_s : 0;
        }

        // LINE 의 Newton 한 걸음이 겨누는 평면: 이전 TCP 에서 목표까지 선을 따라 10 mm 씩 (많아야 50 걸음) 나아가는 평면, 끝에서는 목표
        protected static Plane GetLineStepPlane(Plane pre_tcp_mm, CMD_cmp_error_info error_info)
        {
            // Steps are 10 mm, with at most 50. A 35 mm line gives ceil(3.5) = 4 steps, so
            // iteration 0 aims at 25% and iteration 3 at the target. Lines over 500 mm move 1/50
            // per step. Zero distance divides by 0, giving infinity and so the target.
            double percent = (error_info.iter + 1) / Math.Min(Math.Ceiling(pre_tcp_mm.Origin.DistanceTo(error_info.CalPlane.Origin) / 10.0), 50);
            return percent < 1 ? UtilityF.InterpolationBetweenPlanes(pre_tcp_mm, error_info.CalPlane, percent) : error_info.CalPlane;
        }

        // LINE 의 시간비 보간: 관절값은 이전 CMD 에서 end_joint 까지, TCP 평면은 이전 목표에서 이 목표까지
        protected X_Arm_State GetLineState(JointValueGroup end_joint, ArmXD arm, double real_current_time, out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            // Negative times clamp to 0. Times at or past the end, or zero time, give 1.
            double percent = (this.TimeNeeded_s > 0 && real_current_time < this.TimeNeeded_s) ? Math.Max(real_current_time, 0) / this.TimeNeeded_s : 1;
            JointValueGroup jvg = UtilityF.InterpolationJointValueGroup(this.Prev_CMD_Computed.JVG, end_joint, percent);
            arm.GetArmTrfmSequence(jvg, out Accumulate_ZeroToRootToJoint_m_List);
            Plane tcp_plane = UtilityF.InterpolationBetweenPlanes(this.Prev_CMD_Computed.Space_Target_mm, this.Space_Target_mm, percent);
            // Only the end state carries the remaining error; along the way it is zero.
            return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), jvg, tcp_plane, percent < 1 ? new Vector3d(0, 0, 0) : this.Error_Info.CurError);
        }

        // 이 계산의 원래 CMD 와 그 세계 축 설정
        public X_CMD cmd { get; set; }
        public ArmAxisConfig WorldAxisConfig { get; set; }

        // Task 안에서 이 CMD 가 끝나는 누적 시간 (s)
        public double EndTotalTime { get; set; }

        // Task 시간 real_current_time 의 팔 상태 (이 CMD 의 시작부터의 시간으로 시뮬레이션)
        public X_Arm_State GetState(double real_current_time)
        {
            // Task time is turned into command time: with EndTotalTime 5 s and TimeNeeded 2 s,
            // task time 4 s is 1 s into this command.
            return GetSimulateState(this.Prev_CMD_Computed, this.Arm, real_current_time - (this.EndTotalTime - this.TimeNeeded_s));
        }

        public X_Arm_State GetState(double real_current_time, out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            return GetSimulateState(this.Prev_CMD_Computed, this.Arm, real_current_time - (this.EndTotalTime - this.TimeNeeded_s), out Accumulate_ZeroToRootToJoint_m_List);
        }

        // 시뮬레이션 설정: 실시간이 아니면 이 CMD 의 시간 (와 누적 끝 시간) 을 sim_coeff 배로 (이전 CMD 가 먼저 설정된 순서로 부름)
        public void ConfiguredTo_Sim(int armID, double sim_coeff, bool isRealTime)
        {
            // When not real time, sim_coeff 2 doubles the time. The previous command must be
            // configured first, because EndTotalTime builds on its value.
            this.TimeNeeded_s = GetTimeNeeded(this.Prev_CMD_Computed) * (isRealTime ? 1 : sim_coeff);
            this.EndTotalTime = (this.Prev_CMD_Computed == this ? 0 : this.Prev_CMD_Computed.EndTotalTime) + this.TimeNeeded_s;
        }

        public static void PostToArmXD(List<X_CMD_Computed> cmds, object ie, int ieID)
        {
            throw new NotImplementedException();
        }

        private CMD_cmp_error_info _Error_Info;
        public CMD_cmp_error_info Error_Info
        {
            get
            {
                return _Error_Info;
            }
            protected set
            {
                _Error_Info = value;
            }
        }

        private X_CMD_Computed _Prev_CMD_Computed;
        public X_CMD_Computed Prev_CMD_Computed
        {
            get
            {
                return this._Prev_CMD_Computed;
            }
            protected set
            {
                this._Prev_CMD_Computed = value;
            }
        }

        private Plane _space_target_mm;
        public Plane Space_Target_mm
        {
            get
            {
                return this._space_target_mm;
            }
            protected set
            {
                this._space_target_mm = value;
            }
        }

        private double _TimeNeeded_s;
        public double TimeNeeded_s
        {
            get
            {
                return this._TimeNeeded_s;
            }
            protected set
            {
                // Negative times are stored as 0, so TimeNeeded_s is never below 0.
                if (value < 0)
                {
                    this._TimeNeeded_s = 0;
                }
                else
                {
                    this._TimeNeeded_s = value;
                }
            }
        }

        protected abstract double GetTimeNeeded(X_CMD_Computed pre_cmd_cpt);// 이 값이 -인 경우는 계산이 완료되지 않았음을 의미한다. 그러므로 양수인 경우를 무조건 순정 나머지 값으로 취급될 것이다.
        public abstract X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time);
        public abstract X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time, out List<Transform> Accumulate_ZeroToRootToJoint_m_List);
    }

    public class X_CMD_PTJoint_FixedValue : X_CMD_PTJoint
    {
        // Converter 이전에 사용
        public List<double> SetFixedValues_mm_deg;

        public X_CMD_PTJoint_FixedValue(Plane plane, double joint_ang_vel_deg_s = 10, double joint_line_vel_mm_s = 100) : base(plane, joint_ang_vel_deg_s, joint_line_vel_mm_s)
        {
        }

        // Make DefaultSet FixedValues from ArmCore
        public void MakeDefaultSetFixedValues(ArmXD robot)
        {
            List<double> manip_wrists = robot.ArmOpt.Default_SetManipulations_mm_deg;
            List<double> finflange_wrists = robot.ArmOpt.Default_SetFlange_And_BaseWrists_mm_deg;

            SetFixedValues_mm_deg = new List<double>();
            SetFixedValues_mm_deg.AddRange(manip_wrists);
            SetFixedValues_mm_deg.AddRange(finflange_wrists);
        }

        // Get DefaultSet FixedValues from ArmCore
        public List<double> GetDefaultSetFixedValues(ArmXD robot)
        {
            List<double> combined_FixedValues;
            List<double> manip_wrists = robot.ArmOpt.Default_SetManipulations_mm_deg;
            List<double> finflange_wrists = robot.ArmOpt.Default_SetFlange_And_BaseWrists_mm_deg;

            combined_FixedValues = new List<double>();
            combined_FixedValues.AddRange(manip_wrists);
            combined_FixedValues.AddRange(finflange_wrists);

            return combined_FixedValues;
        }

        public override X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed preCMD_CPT, ref List<TimerJVG> timer_jvgs)
        {
            // 없는 경우 Default로 셋팅해줘서 PTJ_Computed 클래스로 넘긴다.
            if (this.SetFixedValues_mm_deg == null)
            {
                MakeDefaultSetFixedValues(robot);
            }

            // Defaults are filled only when the list is null, and they stay on this command. An
            // empty list is passed on as it is.
            return new X_CMD_PTJoint_Fixed_Value_Computed(robot, RealTarget, this.Joint_Ang_Vel_deg_s, this.Joint_Line_Vel_mm_s, preCMD_CPT, this.SetFixedValues_mm_deg);
        }

        private string Chromos_Type_Conv(string token)
        {
            string convVal;
            if (token == "0")
            {
                convVal = "LEFT";
            }
            else if (token == "1")
            {
                convVal = "RIGHT";
            }
            else if (token == "2")
            {
                convVal = "TOP";
            }
            else if (token == "3")
            {
                convVal = "INTER";
            }
            else
            {
                convVal = "ERROR_" + token;
            }
            return convVal;
        }

        public override string ToString()
        {
            // Make FixedValues use for Command LINE_FIXED
            string fixedTypeStr;
            if (this.SetFixedValues_mm_deg == null || this.SetFixedValues_mm_deg.Count == 0)
            {
                return base.ToString(); // no fixed values: no FIXVAL (none given yet: the arm's defaults are set when computed)
            }
            // Values are printed with the current culture, and the same code and A, B, G, D order
            // applies as for the LINE fixed-value text.
            string[] tokens = this.SetFixedValues_mm_deg.Select(v => v.ToString()).ToArray();
            string chromos = Chromos_Type_Conv(tokens[0]);
            string Alpha = "A" + tokens.ElementAtOrDefault(1);
            string Beta = "B" + tokens.ElementAtOrDefault(2);
            string Gamma = "G" + tokens.ElementAtOrDefault(3);
            string Delta_wc = "D" + tokens.ElementAtOrDefault(4);
            if (chromos == "INTER")
            {
                string Type = "T" + chromos + Delta_wc;
                fixedTypeStr = Alpha + " " + Beta + " " + Gamma + " " + Type;
            }
            else
            {
                string Type = "T" + chromos;
                fixedTypeStr = Alpha + " " + Beta + " " + Gamma + " " + Type;
            }
            string poseType = "uvw";
            // FixedVal 값은 pose type이 해당 값으로 고정된다.       

            double Vel;
            if (this.Joint_Ang_Vel_deg_s == 0)
            {
                Vel = Joint_Line_Vel_mm_s;
                return $"PLN({this.RealTarget.ToFurobUVW()}, {poseType}) -> PTJ {Vel}(Pose output meter, m/s), FIXVAL {fixedTypeStr}"; // line joint
            }
            else if (this.Joint_Line_Vel_mm_s == 0)
            {
                Vel = Joint_Ang_Vel_deg_s;
                return $"PLN({this.RealTarget.ToFurobUVW()}, {poseType}) -> PTJ {Vel}(Pose output meter, rad/s), FIXVAL  {fixedTypeStr}"; // rotate joint
            }

            return "ErrorBound : IS YOUR JOINT VELOCITY BY DEGREE, OR BY MILLIMETER ? UNKNOWN !"; // the CMD has not setted for joint type.
        }
    }
}
