using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.Kernel.Expressions;
using Grasshopper.Kernel.Types;

using MyMath;
using Rhino.Geometry;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Rhino.Display;
using Rhino.DocObjects;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using System.Security.Policy;
using System.Management;
using System.Data;

namespace EltaFen
{
    /// <summary>
    /// Position from the translation column, and orientation as a quaternion (Qw, Q1, Q2, Q3) from
    /// the upper 3x3 block. The block must be a pure rotation, because scale would give a non-unit
    /// quaternion.
    /// </summary>
    public class ABBPose
    {
        public double X;
        public double Y;
        public double Z;
        public double Qw;
        public double Q1;
        public double Q2;
        public double Q3;

        public ABBPose(Transform m)
        {
            // The translation column is copied in the same length unit as m.
            this.X = m.M03;
            this.Y = m.M13;
            this.Z = m.M23;
            // Whichever of 1 + trace or 1 + 2*diagonal is largest goes under the square root, so
            // the divisor is never near zero. For identity the trace is 3, Qw = sqrt(4)/2 = 1, and
            // Q1..Q3 are 0.
            if (m.M00 + m.M11 + m.M22 > 0)
            {
                this.Qw = Math.Sqrt(1 + m.M00 + m.M11 + m.M22) / 2.0;
                var w4 = 4.0 * this.Qw;
                this.Q1 = (m.M21 - m.M12) / w4;
                this.Q2 = (m.M02 - m.M20) / w4;
                this.Q3 = (m.M10 - m.M01) / w4;
            }
            else if (m.M00 > m.M11 && m.M00 > m.M22)
            {
                this.Q1 = Math.Sqrt(1 + m.M00 - m.M11 - m.M22) / 2.0;
                var x4 = 4.0 * this.Q1;
                this.Qw = (m.M21 - m.M12) / x4;
                this.Q2 = (m.M01 + m.M10) / x4;
                this.Q3 = (m.M02 + m.M20) / x4;
            }
            else if (m.M11 > m.M22)
            {
                this.Q2 = Math.Sqrt(1 + m.M11 - m.M00 - m.M22) / 2.0;
                var y4 = 4.0 * this.Q2;
                this.Qw = (m.M02 - m.M20) / y4;
                this.Q1 = (m.M01 + m.M10) / y4;
                this.Q3 = (m.M12 + m.M21) / y4;
            }
            else
            {
                this.Q3 = Math.Sqrt(1 + m.M22 - m.M00 - m.M11) / 2.0;
                var z4 = 4.0 * this.Q3;
                this.Qw = (m.M10 - m.M01) / z4;
                this.Q1 = (m.M02 + m.M20) / z4;
                this.Q2 = (m.M12 + m.M21) / z4;
            }
        }

        public override string ToString()
        {
            // Doubled braces print literal braces, e.g. {X:1,Y:2,Z:3,Q0:1,Qx:0,Qy:0,Qz:0}.
            return $@"{{X:{X},Y:{Y},Z:{Z},Q0:{Qw},Qx:{Q1},Qy:{Q2},Qz:{Q3}}}";
        }
    }

    /// <summary>
    /// Adds no members. Every argument goes to the base constructor unchanged.
    /// </summary>
    public class Default_task_format_no_offline : ArmTaskFormat
    {
        public Default_task_format_no_offline(ArmXD arm, List<X_CMD> xCMDs, Dictionary<string, int> jnt_name_id, GetOffLineGenerator getog) : base(arm, xCMDs, jnt_name_id, getog) { }
    }

    /// <summary>
    /// Adds no members. Every argument goes to the base constructor unchanged.
    /// </summary>
    public class Default_armxdwrapperlist_task_format_no_offline : ArmXDWrapperListTaskFormat
    {
        public Default_armxdwrapperlist_task_format_no_offline(RobotPackage arm, List<X_CMD> xCMDs, Dictionary<string, int> jnt_name_id, GetOffLineGenerator getog) : base(arm, xCMDs, jnt_name_id, getog) { }
    }

    /// <summary>
    /// Prepares a command list for a RobotPackage. It shifts the commands, applies end-effector
    /// steps, solves inverse kinematics and computes each command. It then builds the first
    /// transition, and can write the offline program from these results.
    /// </summary>
    public class ArmXDWrapperListTaskFormat
    {
        /// <summary>
        /// The program and morion message
        /// </summary>

        public string ErrorInfoStr { get; private set; }

        public RobotPackage ArmXDWrapper { get { return _armXDWrapper; } }
        private readonly RobotPackage _armXDWrapper;
        public List<X_CMD_Computed> ComputedCMDs { get; private set; }

        /// <summary>
        /// The joint name to joint id map of the task
        /// </summary>
        public Dictionary<string, int> Map { get; private set; }

        /// <summary>
        /// Offline programming, other types of robot can inheritance this 
        /// </summary>
        public List<TimerJVG> TransitionTimerJVGs_1st;

        /// <summary>
        /// In the next project everyone will inheritance this time and calculate it from the xCMDs
        /// </summary>
        public double TotalTime
        {
            get
            {
                // The sum of every computed command's TimeNeeded_s, or 0 for an empty list.
                return ComputedCMDs.Sum(c => c.TimeNeeded_s);
            }
        }


        /// <summary>
        /// In the next project, everyone will inheritance from the arm.cs, these property will not exist because we do not need a seperate mangement for arm
        /// </summary>
        private OffLineGenerator offLineGenerator { get; set; }

        /// <summary>
        /// The initial state for generate all command computed state
        /// </summary>
        public ArmXDWrapperListTaskFormat(RobotPackage arm, List<X_CMD> xCMDs, Dictionary<string, int> jnt_name_id, GetOffLineGenerator getog)
        {
            _armXDWrapper = arm;
            Map = jnt_name_id;
            //Initial arm need shift the program in order to connect the base
            offLineGenerator = getog(arm);

            //Shift the tcp to world
            var NewXCMDs = xCMDs.ConvertAll(z => z.Copy());
            // Order matters. The shift must come first, because CalcSelfAddition reads
            // Robtarget.Pose and the IK and computed array rely on the end-effector steps.
            _armXDWrapper.ShiftTasks(NewXCMDs, _armXDWrapper.ZeroOffset_inv);
            //Self addition for RobotArmAxisInfo
            CalcSelfAddition(NewXCMDs);
            //Inverse kinematic solution will get a exception and propagate to this place where show in the RH panel
            CalcInverseKinematics(NewXCMDs);
            //Initialize all XCMD_computeds
            ComputedCMDs = _armXDWrapper.GenerateXCMDComputedArray(NewXCMDs);

            //For offline programming
            var j_group = ComputedCMDs.Where(a => a.cmd.Command == CommandType.j).GroupBy(a => a.cmd.ExtAxes);
            string warning = "";
            foreach (var x in j_group)
            {
                // Each group of more than 64 adds one warning line naming the Tags of its first
                // and last command. Only the 64 limit is tested.
                if (x.Count() > 64)
                    warning += $"There are {x.Count()} joint action from the J {x.First().cmd.Tag} to J {x.Last().cmd.Tag} without motion type ( L / C ) command." +
                               $"The maximum  of contineous joint action is 64 for ABB robot and 512 for KUKA, the rest of joint action excess the capability of robot will not exatuted. \n";
            }
            // Stays empty when no group exceeds the limit.
            ErrorInfoStr = warning;
            //Transit to end effector and get the time
            object tra_state = new object();
            X_Arm_State baseArmState = _armXDWrapper.GetClampArmState(tra_state);
            X_Arm_State arm_state = _armXDWrapper.GetClampArmState(tra_state);
            // Both states come from GetClampArmState with the same tra_state. The transition is
            // sampled at the controller frequency.
            TransitionTimerJVGs_1st = _armXDWrapper.GenerateSimpleTransition(baseArmState, arm_state, _armXDWrapper.ControllerFrequency);
        }

        /// <summary>
        /// Generate the trajectory for visualize and collision detection, the end effector will be processed to the end
        /// </summary>
        /// <returns></returns>
        public List<Line> GetTCPTrajectory()
        {
            // Only non-j commands after the first contribute a point. The lines join consecutive
            // points, so 4 points give 3 lines, and fewer than 2 give an empty list.
            var tcppath = new List<Point3d>();
            //Skip the first element because the first traver is preserved for the home position
            foreach (var x in ComputedCMDs.Skip(1))
            {
                //The case for the joint motion because the arm cannot generate to a new location
                if (x.cmd.Command != CommandType.j)
                {
                    var accumulatedTransforms = _armXDWrapper.ComputeCumulativeArmTf(x);
                    // The last transform of chain 0 times the last of chain 1, the same pairing
                    // GenerateOfflineProgram uses as zero-to-root and root-to-tool.
                    var tcp_tf = accumulatedTransforms[0][accumulatedTransforms[0].Length - 1] * accumulatedTransforms[1][accumulatedTransforms[1].Length - 1];
                    var tcp_pt = Point3d.Origin;
                    tcp_pt.Transform(tcp_tf);
                    tcppath.Add(tcp_pt);
                }
            }
            var lines = new List<Line>();
            for (int i = 0; i < tcppath.Count - 1; i++)
            {
                lines.Add(new Line(tcppath[i], tcppath[i + 1]));
            }
            return lines;
        }

        /// <summary>
        /// In the next project, this function will be dumped and used as an interface
        /// </summary>
        private void CalcSelfAddition(List<X_CMD> xCMDs)
        {
            foreach (var ts in xCMDs)
            {
                switch (ts.Command)
                {
                    case CommandType.j:
                        // Stepping to its own current TCP_Pose_m leaves a j command's pose as it
                        // is.
                        ts.Robtarget.EndEffector.Step(ts.Robtarget.EndEffector.TCP_Pose_m);
                        break;
                    case CommandType.l:
                    case CommandType.ls:
                    case CommandType.lf:
                    case CommandType.c:
                    case CommandType.cf:
                    case CommandType.cs:
                        var endpose_axconfig = _armXDWrapper.CalcExtAx_inv_sol(ts.Robtarget.Pose, ts.Robtarget.ExtAxes);
                        // Line and circle commands take the TCP pose found by CalcExtAx_inv_sol
                        // for the target pose and external axes.
                        ts.Robtarget.EndEffector.Step(endpose_axconfig.Second);
                        break;
                    default:
                        break;
                }

                //Like LINE 1,13.5,AUX2, search the string AUX and represent it as E_Aux2
                if (ts.EndEffector == EE_Type.E_Aux || ts.EndEffector == EE_Type.E_Aux2)
                {
                    // The first number found in Message, divided by 100, becomes a rotation in
                    // radians about the TCP's Y axis. It is applied after the pose set above; for
                    // example 150 gives 1.5 rad.
                    var num_part = ArmTooler.RegexForNumber(ts.Message);
                    if (num_part.Count() > 0)
                        ts.Robtarget.EndEffector.Step(new double[] { 0, 0, 0, 0, num_part.First() / 100, 0 });
                }
                else if (ts.EndEffector == EE_Type.E_None)
                {

                }
                else
                {
                    // The first CommandVariable value is read as degrees and also divided by 100.
                    // For example 9000 gives 90° = π/2 ≈ 1.5708 rad about Y. With no variables the
                    // value is 0 and the step changes nothing.
                    double ee_rad = ts.CommandVariable.Select(a => a.Item2).FirstOrDefault() * Math.PI / 180 / 100;
                    //Update the additional rotational axis info
                    ts.Robtarget.EndEffector.Step(new double[] { 0, 0, 0, 0, ee_rad, 0 });
                }
                //Update task end effector info after EE caculation
                ts.Robtarget.EndEffector_Posed = ts.Robtarget.EndEffector.TCP_Pose_m;
            }
        }

        private void CalcInverseKinematics(List<X_CMD> xCMDs)
        {
            //Inverse kinematics, the exception in the solution will be propagate here
            //The exception will be displayed in the RH panel
            try
            {
                object tra_state = new object();
                _armXDWrapper.CalcInverseOnly(xCMDs, tra_state);
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is carried into the new one.
                throw new Exception($"The inverse kinematic solution in the motion have error, error message: {ex.Message}");
            }
        }

        /// <summary>
        /// The return of the generation of command, not meant to be used if offline programming is avaliable
        /// This is the IK that convert xdrobot task to irc5_task format
        /// </summary>
        /// <param name="simulationSliderZeroToOne"></param>
        /// <returns></returns>
        public virtual X_Arm_State GetState_1st(double simulationSliderZeroToOne, out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            object tra_state = new object();

            //Generate Trans for 1st part 
            var timerJVGs_1st = TransitionTimerJVGs_1st;
            // The slider value, from 0 to 1, picks both the interpolated state and its sample
            // index in the transition.
            var state_index = ArmXDWrapper.JointValueGroup_To_state(timerJVGs_1st, _armXDWrapper.ControllerFrequency, simulationSliderZeroToOne, tra_state);
            X_Arm_State state = state_index.Item1;
            int intSimulateSliderIndex = state_index.Item2;
            var Accumulate_ZeroToRootToEE_m = _armXDWrapper.ArmTransform(state, timerJVGs_1st);
            Accumulate_ZeroToRootToJoint_m_List = Accumulate_ZeroToRootToEE_m[intSimulateSliderIndex].ToList();
            // The tool transform is the last entry of the accumulated chain at that sample.
            state.Accumulate_ZeroToRootToTool_m = Accumulate_ZeroToRootToEE_m[intSimulateSliderIndex].Last();
            return state;
        }

        /// <summary>
        /// Herre is the place where the state is generate and the controller command and the 
        /// synchronization file for the robot is written to the file, we will use this manner for generating simulation file,
        /// if there is a need, another function will be write for off line programming call
        /// </summary>
        /// <param name="mainfilename"></param>
        /// <returns></returns>
        public virtual bool GenerateOfflineProgram(string mainfilename, string filedir)
        {
            object tra_state = new object();
            var _curr_arm_state = _armXDWrapper.GetClampArmState(tra_state);
            var timerJVGs_1st = TransitionTimerJVGs_1st;
            offLineGenerator.StatePath = null; // each program writes its states anew
            if (timerJVGs_1st != null)
            {
                // Slider 0 gives the first sample of the transition.
                var homs_1st = this.ArmXDWrapper.JointValueGroup_To_state(timerJVGs_1st, this.ArmXDWrapper.ControllerFrequency, 0, tra_state).Item1;
                var accumulatedZeroToRootToEE_m = _armXDWrapper.ArmTransform(homs_1st, timerJVGs_1st);
                homs_1st.Accumulate_ZeroToRootToTool_m = accumulatedZeroToRootToEE_m[0][accumulatedZeroToRootToEE_m[0].Length - 1];
                // The calls write in order: the clamp state with the chain reversed, then the
                // first sample with it forward. GetDirectoryName drops the last path segment, so
                // a\b\c.txt yields a\b\.
                offLineGenerator.GetState(_curr_arm_state, timerJVGs_1st, Path.GetFileNameWithoutExtension(mainfilename), Enumerable.Reverse(accumulatedZeroToRootToEE_m).ToArray(), Path.GetDirectoryName(filedir) + "\\");
                offLineGenerator.GetState(homs_1st, timerJVGs_1st, Path.GetFileNameWithoutExtension(mainfilename), accumulatedZeroToRootToEE_m.ToArray(), Path.GetDirectoryName(filedir) + "\\");
            }
            for (int i = 0; i < ComputedCMDs.Count; i++)
            {
                var computed_cmd = ComputedCMDs[i];

                var accumulatedTransforms = _armXDWrapper.ComputeCumulativeArmTf(computed_cmd);

                // The previous joint index is carried until JointValUpdateFromPose. ExtAxes must
                // hold at least two entries.
                var new_arm_state = new X_Arm_State(_curr_arm_state.KinState.Joint_Val_Index, new X_Arm_Kinematic_State(accumulatedTransforms[0][accumulatedTransforms[0].Length - 1], new[] { accumulatedTransforms[1][accumulatedTransforms[1].Length - 1], computed_cmd.cmd.ExtAxes[0], computed_cmd.cmd.ExtAxes[1] }, computed_cmd.WorldAxisConfig));
                new_arm_state.Accumulate_ZeroToRootToTool_m = (new_arm_state.KinState.Pose_ZeroToRoot_m * new_arm_state.KinState.Pose_RootToTool_m);
                new_arm_state.JointGroup = computed_cmd.JVG; // the inverse kinematics starts from the command's computed joints
                // Needs JointGroup set first, since the solve starts from it.
                new_arm_state.JointValUpdateFromPose(_armXDWrapper, tra_state);
                // The last segment of the runtime type's full name. A tool named SingleLink gets
                // an extra joint move from the previous joint index to the new one before the
                // command's own move.
                var ToolTypeNameParts = computed_cmd.cmd.Robtarget.EndEffector.GetType().ToString().Split('.');
                var ToolTypeName = ToolTypeNameParts[ToolTypeNameParts.Length - 1];
                if(ToolTypeName== "SingleLink")
                offLineGenerator.GetState(new_arm_state, new List<TimerJVG> { new TimerJVG(_curr_arm_state.KinState.Joint_Val_Index, new_arm_state.KinState.Joint_Val_Index, new_arm_state.KinState.RobAxisConfig.Index, MotionType.JOINT, -1, -1) }, Path.GetFileNameWithoutExtension(mainfilename), accumulatedTransforms, Path.GetDirectoryName(filedir) + "\\");
                offLineGenerator.GetState(new_arm_state, new List<TimerJVG> { computed_cmd.cmd.ToTimerJVG() }, Path.GetFileNameWithoutExtension(mainfilename), accumulatedTransforms, Path.GetDirectoryName(filedir) + "\\");
                // Each command's state is the start of the next command's joint move.
                _curr_arm_state = new_arm_state;
            }
            // Always true. Failures surface as exceptions.
            return true;
        }

    }

    /// <summary>
    /// An end effector class which can be represented as a type in the Rhino gh panel
    /// This class will be inherited if the robot is not a 6 degree of freedom one
    /// This class will assign a geometry information to the program, so a test specific tool geometry can be framed using this class
    /// </summary>
    /// 
    public class EndEffector
    {
        /// <summary>
        /// A tool given by its TCP pose in metres, a tool normal, a usage mode and the link
        /// geometry of the tool.
        /// </summary>
        MyMath.RigidTransform _tool_pose_m;
        MyMath.ToolUsage _usage;
        LinkGroup _robot_links_group;
        MyMath.Vec3f _localVec;

        /// <summary>
        /// Only the TCP pose and normal are carried. The links and usage are dropped.
        /// </summary>
        public static implicit operator RobotTool(EndEffector self) => new RobotTool(self.TCP_Pose_m, self.TCP_Norm);

        //Important: The test tool are assumed to locate at the center of the coordinate
        public MyMath.RigidTransform TCP_Pose_m { get => _tool_pose_m; set => _tool_pose_m = value; }
        public MyMath.Vec3f TCP_Norm { get => _localVec; set => _localVec = value; }
        public MyMath.ToolUsage Usage { get => _usage; set => _usage = value; }
        public Transform TCP_Pose_TF_m { get => _tool_pose_m.ToTransform(); }
        /// <summary>
        /// Flange to TCP transform [m]; identity when no TCP pose is set
        /// </summary>
        public Transform EEDHM { get => _tool_pose_m.Equals(default(MyMath.RigidTransform)) ? Transform.Identity : _tool_pose_m.ToTransform(); }

        /// <summary>
        /// The translation column of the TCP pose, narrowed to float.
        /// </summary>
        public float Pose_X_m { get => (float)_tool_pose_m.ToTransform().M03; }
        public float Pose_Y_m { get => (float)_tool_pose_m.ToTransform().M13; }
        public float Pose_Z_m { get => (float)_tool_pose_m.ToTransform().M23; }

        public virtual LinkGroup ToolMeshes_mm { get => _robot_links_group; set => _robot_links_group = value; }

        public EndEffector(MyMath.RigidTransform tool_pose_m, MyMath.Vec3f tool_normal, LinkGroup robotLinks, MyMath.ToolUsage toolusage = MyMath.ToolUsage.AutoAdjust)
        {
            //The user input information is in these members
            _tool_pose_m = tool_pose_m;
            _usage = toolusage;
            _localVec = tool_normal;
            _robot_links_group = robotLinks;
        }

        public EndEffector(MyMath.RigidTransform tool_pose_m, MyMath.Vec3f tool_normal, MyMath.ToolUsage toolusage = MyMath.ToolUsage.AutoAdjust, List<SingleLink> robotLinks = null)
        {
            //The user input information is in these members
            _tool_pose_m = tool_pose_m;
            _usage = toolusage;
            _localVec = tool_normal;
            _robot_links_group = new LinkGroup(robotLinks);
        }

        public EndEffector GetCopy()
        {
            // The pose is rebuilt from Values4x4 and the normal from a new Vec3f. The links come
            // from DeepCopy, so _robot_links_group must not be null.
            return new EndEffector(new MyMath.RigidTransform(_tool_pose_m.Values4x4), new MyMath.Vec3f(_localVec), _robot_links_group.DeepCopy(), _usage);
        }

        public override string ToString()
        {
            // Needs ToolMeshes_mm and its LinkList_mm to be non-null.
            return $"{_tool_pose_m}, {_localVec} with{ToolMeshes_mm.LinkList_mm.Count} links.";
        }

        public LinkGroup GetRobotMeshGroupCopy()
        {
            return _robot_links_group.DeepCopy();
        }

        /// <summary>
        /// Sets the TCP pose to <paramref name="tcp_pose_m"/>
        /// </summary>
        public void Step(MyMath.RigidTransform tcp_pose_m)
        {
            // Replaces the pose outright, unlike the array overload, which composes onto it.
            _tool_pose_m = tcp_pose_m;
        }

        /// <summary>
        /// Adds a step to the TCP pose in its own frame: translation X, Y, Z [m] then rotations about X, Y, Z [rad]
        /// </summary>
        public void Step(double[] step_m_rad)
        {
            // Multiplied on the right in the order translation, then X, Y and Z rotation. For
            // example, {0, 0, 0, 0, π/2, 0} turns 90° about Y. step_m_rad needs at least six
            // entries.
            _tool_pose_m = _tool_pose_m * MyMath.RigidTransform.Translate(new MyMath.Vec3f(step_m_rad[0], step_m_rad[1], step_m_rad[2]))
                * MyMath.RigidTransform.FromPureRotX((float)step_m_rad[3]) * MyMath.RigidTransform.FromPureRotY((float)step_m_rad[4]) * MyMath.RigidTransform.FromPureRotZ((float)step_m_rad[5]);
        }
    }

    /// <summary>
    /// The Grasshopper wrapper that lets an EndEffector flow through parameters.
    /// </summary>
    public class EndEffectorType : GH_Goo<EndEffector>
    {
        // Required by Grasshopper.
        public EndEffectorType()
        {
        }
        public EndEffectorType(EndEffector c)
        {
            Value = c;
        }
        public EndEffectorType(EndEffectorType ct)
        {
            // Shares the wrapped EndEffector rather than copying it.
            Value = ct.Value;
        }
        public override bool IsValid => true;

        /// <summary>
        /// The same TypeName string as EndEffector_LinkGroupType.
        /// </summary>
        public override string TypeName => "Endeffector_LinkGroupType";

        public override string TypeDescription => "";

        public override IGH_Goo Duplicate()
        {
            // The duplicate wraps the same EndEffector instance, so changes through one show in
            // the other.
            return new EndEffectorType(Value);
        }

        //This two function will be called if someone want to see the members content
        public override string ToString()
        {
            // Throws if Value or its link list is null.
            return Value.GetType().Name + ": with " + Value.ToolMeshes_mm.LinkList_mm.Count + " meshes...";
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        // And code for Reading
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }
        // For C# scripts
        public override object ScriptVariable()
        {
            return Value;
        }
        public override bool CastTo<Q>(ref Q target)
        {
            // Succeeds only when Q is EndEffector or one of its base types or interfaces. No
            // conversion is attempted.
            object ptr = Value;
            if (!(ptr is Q)) return false;
            target = (Q)ptr;
            return true;
        }
        // And code for Items
        public override bool CastFrom(object source)
        {
            // Accepts a raw EndEffector or another wrapper. Anything else is left to GH_Goo's own
            // cast.
            switch (source)
            {
                case EndEffector tool:
                    Value = tool;
                    return true;
                case EndEffectorType toolType:
                    Value = toolType.Value;
                    return true;
            }
            return base.CastFrom(source);
        }

    }

    /// <summary>
    /// An end effector class which can be represented as a type in the Rhino gh panel
    /// This class will be inherited if the robot is not a 6 degree of freedom one
    /// This class will assign a geometry information to the program, so a test specific tool geometry can be framed using this class
    /// </summary>
    /// 
    public class EndEffector_SingleLink
    {
        /// <summary>
        /// The list-based variant of EndEffector. Its link list may be null, and ToString and
        /// GetRobotMeshListCopy allow for that.
        /// </summary>
        MyMath.RigidTransform _tool_pose_m;
        MyMath.ToolUsage _usage;
        List<SingleLink> _robot_links_group;
        MyMath.Vec3f _localVec;

        public static implicit operator RobotTool(EndEffector_SingleLink self) => new RobotTool(self.TCP_Pose_m, self.TCP_Norm);

        //Important: The test tool are assumed to locate at the center of the coordinate
        public MyMath.RigidTransform TCP_Pose_m { get => _tool_pose_m; set => _tool_pose_m = value; }
        public MyMath.Vec3f TCP_Norm { get => _localVec; set => _localVec = value; }
        public MyMath.ToolUsage Usage { get => _usage; set => _usage = value; }
        public Transform TCP_Pose_TF_m { get => _tool_pose_m.ToTransform(); }

        public float Pose_X_m { get => (float)_tool_pose_m.ToTransform().M03; }
        public float Pose_Y_m { get => (float)_tool_pose_m.ToTransform().M13; }
        public float Pose_Z_m { get => (float)_tool_pose_m.ToTransform().M23; }

        public virtual List<SingleLink> ToolMeshes_mm { get => _robot_links_group; set => _robot_links_group = value; }

        public EndEffector_SingleLink(MyMath.RigidTransform tool_pose_m, MyMath.Vec3f tool_normal, MyMath.ToolUsage toolusage = MyMath.ToolUsage.AutoAdjust, List<SingleLink> robotLinks = null)
        {
            //The user input information is in these members
            _tool_pose_m = tool_pose_m;
            _usage = toolusage;
            _localVec = tool_normal;
            _robot_links_group = robotLinks;
        }

        public EndEffector GetCopy()
        {
            // Passes _robot_links_group itself, not a copy made here, to the EndEffector
            // constructor.
            return new EndEffector(new MyMath.RigidTransform(_tool_pose_m.Values4x4), new MyMath.Vec3f(_localVec), _usage, _robot_links_group);
        }

        public override string ToString()
        {
            return $"{_tool_pose_m}, {_localVec} with{ToolMeshes_mm?.Count ?? 0} links.";
        }

        public LinkGroup GetRobotMeshGroupCopy()
        {
            return new LinkGroup(_robot_links_group);
        }

        public List<SingleLink> GetRobotMeshListCopy()
        {
            // Null when there is no link list. Otherwise each link goes through the
            // SingleLink(SingleLink) constructor.
            return _robot_links_group?.Select(i => new SingleLink(i)).ToList();
        }
    }

    public class EndEffector_LinkGroupType : GH_Goo<EndEffector_SingleLink>
    {
        // Required by Grasshopper.
        public EndEffector_LinkGroupType()
        {
        }
        public EndEffector_LinkGroupType(EndEffector_SingleLink c)
        {
            Value = c;
        }
        public EndEffector_LinkGroupType(EndEffector_LinkGroupType ct)
        {
            Value = ct.Value;
        }
        /// <summary>
        /// Reads and writes the GH_Goo backing field directly.
        /// </summary>
        public override EndEffector_SingleLink Value { get => m_value; set => m_value = value; }

        public override bool IsValid => true;

        /// <summary>
        /// The same TypeName string as EndEffectorType.
        /// </summary>
        public override string TypeName => "Endeffector_LinkGroupType";

        public override string TypeDescription => "";

        public override IGH_Goo Duplicate()
        {
            return new EndEffector_LinkGroupType(Value);
        }

        //This two function will be called if someone want to see the members content
        public override string ToString()
        {
            // A missing link list counts as 0 meshes, but a null Value still throws.
            return Value.GetType().Name + ": with " + (Value.ToolMeshes_mm?.Count ?? 0) + " meshes...";
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        // And code for Reading
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }
        // For C# scripts
        public override object ScriptVariable()
        {
            return Value;
        }
        public override bool CastTo<Q>(ref Q target)
        {
            object ptr = Value;
            if (!(ptr is Q)) return false;
            target = (Q)ptr;
            return true;
        }
        // And code for Items
        public override bool CastFrom(object source)
        {
            switch (source)
            {
                case EndEffector_SingleLink tool:
                    Value = tool;
                    return true;
                case EndEffector_LinkGroupType toolType:
                    Value = toolType.Value;
                    return true;
            }
            return base.CastFrom(source);
        }

    }
}
