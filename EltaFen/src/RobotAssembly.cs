using System;
using System.Collections.Generic;
using System.Linq;
using MyMath;

namespace EltaFen
{
    public class RobotWrapper
    {
        private readonly ArmXD _robot;
        private readonly JointOffset root_offset;
        private readonly JointOffset tcp_offset;

        public ArmXD Robot { get { return _robot; } }
        public JointOffset RootOffset { get { return root_offset; } }
        public JointOffset TCPOffset { get { return tcp_offset; } }
        public RobotWrapper(ArmXD robot, JointOffset rootOffset, JointOffset tcpOffset)
        {
            _robot = robot;
            root_offset = rootOffset;
            tcp_offset = tcpOffset;
        }

        public static implicit operator ArmXD(RobotWrapper robotWrapper)
        {
            return robotWrapper._robot;
        }
        public static implicit operator ArmXDType(RobotWrapper robotWrapper)
        {
            // A new ArmXDType is built on every conversion.
            return new ArmXDType(robotWrapper._robot);
        }

        public override string ToString()
        {
            return _robot.ToString();
        }
    }

    public class RobotPackage
    {
        private List<RobotWrapper> _robots = new List<RobotWrapper>();
        public List<RobotWrapper> List { get { return _robots; } set { _robots = value; } }

        public RobotPackage()
        {
            _robots = new List<RobotWrapper>();
        }

        public RobotPackage(ArmXD robot)
        {
            _robots = new List<RobotWrapper> { new RobotWrapper(robot, null, null) };
        }
        public RobotPackage(RobotWrapper robot)
        {
            _robots = new List<RobotWrapper> { robot };
        }

        /// <summary>
        /// A call with only the arm resolves to the one-argument overload rather than this one.
        /// Both build the same wrapper with null offsets.
        /// </summary>
        public RobotPackage(ArmXD robot, JointOffset root_offset = null, JointOffset tcp_offset = null)
        {
            _robots = new List<RobotWrapper> { new RobotWrapper(robot, root_offset, tcp_offset) };
        }

        public RobotPackage(List<RobotWrapper> list)
        {
            // The caller's list is kept as is, so changes made through either reference show in
            // both.
            _robots = list;
        }

        public ArmXD MainRobot
        {
            get {
                if (_robots.Count == 0)
                    throw new Exception("(RobotPackage)robot list empty");
                // Only the first wrapper counts as the main robot. It goes through the implicit
                // conversion to ArmXD.
                return _robots[0];
            }
        }

        public RobotWrapper this[int i]
        {
            get { return _robots[i]; }
        }

        #region kinematic frames of an arm
        /// <summary>Shift from the arm's zero to its root rotation point [m]</summary>
        public Rhino.Geometry.Vector3d Pr2s { get; set; } = Rhino.Geometry.Vector3d.Zero;

        /// <summary>Arm zero to world [m]</summary>
        public Rhino.Geometry.Transform Tsw_m { get; set; } = Rhino.Geometry.Transform.Identity;

        /// <summary>The root rotation point in the world [m]</summary>
        public Rhino.Geometry.Vector3d RobotZeroToRoot_m { get; set; }

        /// <summary>Standard pose of the arm relative to its root [m]</summary>
        public Rhino.Geometry.Transform PStandard_m { get; set; } = Rhino.Geometry.Transform.Identity;

        /// <summary>Zero frame of each joint (by joint id) including the root [m]</summary>
        public List<Rhino.Geometry.Transform> Rzero2j_with_rt_m_list { get; set; } = new List<Rhino.Geometry.Transform>();
        #endregion

        #region task solving (ArmXDWrapperListTaskFormat)
        /// <summary>Inverse of the offset from the world to the package's zero</summary>
        public Rhino.Geometry.Transform ZeroOffset_inv { get { Tsw_m.TryGetInverse(out Rhino.Geometry.Transform inv); return inv; } }

        /// <summary>Control cycles per second of the robot controller</summary>
        public double ControllerFrequency { get; } = 250;

        /// <summary>Moves the command targets by the transform</summary>
        public void ShiftTasks(List<X_CMD> xCMDs, Rhino.Geometry.Transform shift)
        {
            // each target gets its own copy of its end effector (the main robot's tool when it has none)
            foreach (X_CMD cmd in xCMDs)
            {
                EndEffector tool = cmd.Robtarget.EndEffector ?? MainRobot.Tool;
                // Each target gets its own EndEffector instance, so later edits to one target's
                // tool never reach the main robot's tool or another target's tool.
                cmd.Robtarget.EndEffector = new EndEffector(tool.TCP_Pose_m, tool.TCP_Norm, tool.ToolMeshes_mm, tool.Usage);
                // A pose left at its default value is not shifted, so unset targets stay
                // recognizable as unset. The shift is applied on the left, so it acts in the world
                // frame.
                if (!cmd.Robtarget.Pose.Equals(default(RigidTransform)))
                    cmd.Robtarget.Pose = ToRigid(shift) * cmd.Robtarget.Pose;
            }
        }

        /// <summary>The external axes and the tool pose solving a target pose</summary>
        public ExtAxInverseSolution CalcExtAx_inv_sol(RigidTransform pose, Rhino.Geometry.Transform[] extAxes)
        {
            // the external axes stay; the pose is taken into the frame they carry
            Rhino.Geometry.Transform[] axes = extAxes ?? new[] { Rhino.Geometry.Transform.Identity, Rhino.Geometry.Transform.Identity };
            Rhino.Geometry.Transform carried = Rhino.Geometry.Transform.Identity;
            // The axes are multiplied left to right, so the first axis is the outermost frame.
            // With the default pair of identities, carried stays the identity and Second equals
            // the pose.
            foreach (Rhino.Geometry.Transform axis in axes) carried = carried * axis;
            carried.TryGetInverse(out Rhino.Geometry.Transform carried_inv);
            // Multiplying by the inverse on the left takes the world pose into the frame the
            // external axes carry.
            return new ExtAxInverseSolution { First = axes, Second = ToRigid(carried_inv) * pose };
        }

        /// <summary>Solves the inverse kinematics of every command</summary>
        public void CalcInverseOnly(List<X_CMD> xCMDs, object tra_state) { GenerateXCMDComputedArray(xCMDs); }

        /// <summary>The commands solved one after the other on the main robot, each with its command</summary>
        public List<X_CMD_Computed> GenerateXCMDComputedArray(List<X_CMD> xCMDs)
        {
            var computeds = new List<X_CMD_Computed>();
            X_CMD_Computed pre = null;
            foreach (X_CMD cmd in xCMDs)
            {
                var timer_jvgs = new List<TimerJVG>();
                // Each command is solved from the previous result, and the first command gets
                // null. timer_jvgs is fresh for every command and is dropped afterwards.
                X_CMD_Computed c = cmd.GetComputedCMD(MainRobot, pre, ref timer_jvgs);
                if (c == null)
                    throw new Exception($"This Command cannot be solved with this Arm\n{cmd}\nSeqence:  {computeds.Count}");
                // Links each result back to its command, so later steps can read both from one
                // list.
                c.cmd = cmd;
                computeds.Add(c);
                pre = c;
            }
            return computeds;
        }

        /// <summary>The state the arm is clamped in before the task</summary>
        public X_Arm_State GetClampArmState(object tra_state)
        {
            // the main robot at its default joint values
            ArmXD arm = new ArmXD(MainRobot.ArmOpt, true);
            return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), arm.PrevJoint, arm.ArmOpt.CalPlane, Rhino.Geometry.Vector3d.Zero);
        }

        /// <summary>From one state to the other in one controller cycle</summary>
        public List<TimerJVG> GenerateSimpleTransition(X_Arm_State from, X_Arm_State to, double controllerFrequency)
        {
            return new List<TimerJVG>
            {
                new TimerJVG { JVG = from.JointGroup, FinishedTime_s = 0 },
                new TimerJVG { JVG = to.JointGroup, FinishedTime_s = 1.0 / controllerFrequency }
            };
        }

        /// <summary>The state at the 0..1 slider and its index among the joint value groups</summary>
        public Tuple<X_Arm_State, int> JointValueGroup_To_state(List<TimerJVG> timerJVGs, double controllerFrequency, double simulationSliderZeroToOne, object tra_state)
        {
            // the controller cycle at the slider, then the first joint value group finished by its time
            double time_s = Math.Round(simulationSliderZeroToOne * timerJVGs[timerJVGs.Count - 1].FinishedTime_s * controllerFrequency) / controllerFrequency;
            // Picks the first joint value group finished no more than half a cycle before the
            // slider's time, which is first rounded to a whole controller cycle. At 250 Hz with a
            // last FinishedTime_s of 2.0 and a slider of 0.5, that gives 250 cycles, so 1.0 s, and
            // the first group finished at or after 0.998 s. With non-negative times, a slider of 0
            // always picks index 0.
            int index = timerJVGs.FindIndex(t => t.FinishedTime_s >= time_s - 0.5 / controllerFrequency);
            ArmXD arm = new ArmXD(MainRobot, false);
            arm.GetArmTrfmSequence(timerJVGs[index].JVG);
            var state = new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), timerJVGs[index].JVG, arm.ArmOpt.CalPlane, Rhino.Geometry.Vector3d.Zero);
            state.KinState.Joint_Val_Index = index;
            return Tuple.Create(state, index);
        }

        /// <summary>For each joint value group, the accumulated transforms from the zero through the root to the end effector</summary>
        public Rhino.Geometry.Transform[][] ArmTransform(X_Arm_State state, List<TimerJVG> timerJVGs)
        {
            // the arm's accumulated joint frames, then the tool, each taken from the zero through the state's root
            ArmXD arm = new ArmXD(MainRobot, false);
            return timerJVGs.Select(t =>
            {
                arm.GetArmTrfmSequence(t.JVG, out List<Rhino.Geometry.Transform> joints_m);
                // The tool frame is appended after the joint frames, so each row has one entry
                // more than the arm has joint frames.
                joints_m.Add(arm.GetFK_TCP(joints_m));
                // Every accumulated frame is taken from the zero through the state's root, so the
                // results are world-side frames.
                return joints_m.Select(j => state.KinState.Pose_ZeroToRoot_m * j).ToArray();
            }).ToArray();
        }

        /// <summary>[0]: zero to root, [1]: root to tool, each accumulated</summary>
        public Rhino.Geometry.Transform[][] ComputeCumulativeArmTf(X_CMD_Computed computed)
        {
            // [1]: the arm's accumulated joint frames, then root to tool
            ArmXD arm = new ArmXD(MainRobot, false);
            arm.GetArmTrfmSequence(computed.JVG, out List<Rhino.Geometry.Transform> joints_m);
            X_Arm_Kinematic_State kin = FxStatus.GetStatus(arm, 1, 0);
            joints_m.Add(kin.Pose_RootToTool_m);
            // [0] always holds a single transform. [1] holds the joint frames followed by root to
            // tool.
            return new[] { new[] { kin.Pose_ZeroToRoot_m }, joints_m.ToArray() };
        }

        static RigidTransform ToRigid(Rhino.Geometry.Transform tf)
        {
            var m = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    m[i, j] = (float)tf[i, j];
            return new RigidTransform(m);
        }
        #endregion

        public override string ToString()
        {
            string str = $"RobotPackage ({_robots.Count}):";
            foreach (var item in _robots)
            {
                str += $" {item}";
            }
            return str;
        }
    }

    public class RobotWrapperType : Grasshopper.Kernel.Types.GH_Goo<RobotWrapper>
    {
        public RobotWrapperType() : base() { }

        public RobotWrapperType(ArmXD arm) : base(new RobotWrapper(arm, null, null)) { }
        public RobotWrapperType(RobotWrapper robot) : base(robot) { }

        public RobotWrapperType(RobotWrapperType robottype) : base(robottype) { }

        public override RobotWrapper Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeName
        {
            get
            {
                return "Robot";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "Robot";
            }
        }

        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            return new RobotWrapperType(this);
        }

        public override string ToString()
        {
            // Covers both a missing value and a wrapper without an arm.
            if (Value?.Robot == null) return "Null Robot";
            return Value.ToString();
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public override object ScriptVariable()
        {
            return Value;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            bool success;
            // The wrapped robot is tried before the wrapper itself, so a target of type object
            // receives the ArmXD, not the RobotWrapper.
            if (m_value?.Robot != null && typeof(Q).IsAssignableFrom(m_value.Robot.GetType()))
            {
                target = (Q)((object)m_value.Robot);
                success = true;
            }
            else if (m_value != null && typeof(Q).IsAssignableFrom(typeof(RobotWrapper)))
            {
                target = (Q)((object)m_value);
                success = true;
            }
            else if (typeof(Q).IsAssignableFrom(typeof(RobotWrapperType)))
            {
                target = (Q)((object)this);
                success = true;
            }
            else
            {
                success = false;
            }
            return success;
        }

        public override bool CastFrom(object source)
        {
            bool success;
            if (source == null)
            {
                success = false;
            }
            else if (typeof(ArmXD).IsAssignableFrom(source.GetType()))
            {
                // A bare arm is wrapped with no root or TCP offset.
                this.m_value = new RobotWrapper((ArmXD)source, null, null);
                success = true;
            }
            else if (typeof(RobotWrapper).IsAssignableFrom(source.GetType()))
            {
                this.m_value = (RobotWrapper)source;
                success = true;
            }
            else if (typeof(RobotWrapperType).IsAssignableFrom(source.GetType()))
            {
                this.m_value = ((RobotWrapperType)source).Value;
                success = true;
            }
            else
            {
                success = false;
            }
            return success;
        }
    }

    /// <summary>
    /// External axes (First) and tool pose (Second) solving a target pose
    /// </summary>
    public class ExtAxInverseSolution
    {
        public Rhino.Geometry.Transform[] First;
        public RigidTransform Second;
    }
}
