/*
 * Joint-space move command. It holds one six-axis pose inside JointValueList, plus external-axis
 * values and a MovementVel; the constructors that take degrees convert them to radians. Simulation
 * methods take the previous command's pose and this one, pass clones through InterpolateSameArm,
 * and blend them as from + to × percent, with percent clamped to 0..1. They then run
 * ForwardPosition on the Robot6D to get positions and speeds. GetNeededTimeInSeconds sizes the
 * move from the same pair, and ConvetToJSONCMD packs the pose for output, taking its angle string
 * from each subclass's AngCommand override.
 */
using EltaFen;
using MathCommon;
using MyMath;
using MyCore;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Math = System.Math;

namespace EltaFen
{
    public partial class JointCommand : RobotCmd, ITransformCmd
    {
        private MovementVel moveVel;

        public override Angleof6Axis GetAngle(int robotstate = 0)
        {
            robotstate = RobotState;
            // Ignores its argument in favour of RobotState. Returns null unless exactly one pose
            // is held; otherwise the result is that pose with RobotState added to Ax1 and Ax2 and
            // the other four axes copied.
            if (JointValueList.Count == 1)
            {
                Angleof6Axis angleof6Axis = (Angleof6Axis)JointValueList.JointValueList[0];
                return new Angleof6Axis((RobotState + angleof6Axis.Ax1), (robotstate + angleof6Axis.Ax2), (angleof6Axis.Ax3), (angleof6Axis.Ax4), (angleof6Axis.Ax5), (angleof6Axis.Ax6));
            }
            return null;
        }

        public virtual Plane GetRealTCP()
        {
            return default(Plane);
        }

        public MovementVel MoveVel
        {
            get
            {
                return this.moveVel;
            }
            set
            {
                this.moveVel = value;
            }
        }

        public override void SetRobotStateAndAngleof6(RobotCmd preCmd)
        {
            // Copies the previous command's GetAngle Ax1 and Ax2, truncated to int, into this
            // pose's rotate and state compare values. A null previous command, or one without
            // exactly one pose, leaves them unchanged.
            if (preCmd != null && preCmd.JointValueList.Count == 1)
            {
                (JointValueList.JointValueList[0] as Angleof6Axis).SetRotateCompare((int)preCmd.GetAngle().Ax1);
                (JointValueList.JointValueList[0] as Angleof6Axis).SetStateCompare((int)preCmd.GetAngle().Ax2);
            }
        }

        public override RobotCmd DeepCopy()
        {
            Angleof6Axis Ang6A =  (Angleof6Axis)this.JointValueList.JointValueList[0];
            // External axes are multiplied by 1000 before reaching the EAValue constructor, the
            // same scaling JointCommandType.Read applies to stored values.
            EAValue eAValue = new EAValue(this.ExternalAxis.Ax1 * 1000, ExternalAxis.Ax2 * 1000, ExternalAxis.Ax3 * 1000, ExternalAxis.Ax4 * 1000);
            // The copy always comes back as a base JointCommand, even when this object is a
            // robot-specific subclass.
            return new JointCommand(Ang6A.DeepCopy(), eAValue, this.MoveVel.DeepCopy());
        }

        public override Point3d GetTCPOriginRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            return new Point3d();
        }

        public override Point3d GetTCPPosition(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            // For example, localPercent 1.7 becomes 1.0 and -0.2 becomes 0.0.
            double percent = Math.Max(Math.Min(1.0, localPercent), 0.0);
            if (previousCmd == null)
            {
                return new Point3d();
            }
            if (previousCmd.JointValueList.Count == 1 && JointValueList.Count == 1)
            {
                Angleof6Axis from = (Angleof6Axis)(previousCmd.JointValueList.JointValueList[0] as Angleof6Axis).Clone();
                Angleof6Axis to = (Angleof6Axis)(JointValueList.JointValueList[0] as Angleof6Axis).Clone();
                // Both poses are cloned first because InterpolateSameArm receives them by ref. The
                // blend then adds to, scaled by percent, onto from: percent 0 gives from and
                // percent 1 gives from + to.
                JointCommand.InterpolateSameArm(ref from, ref to);
                Angleof6Axis ang = from.Add(to.MultiplyBy(percent));
                Point3d point;
                robot.ForwardPosition(ang, out point);
                return point;
            }
            return new Point3d();
        }

        public override RobotSimState GetSimulateStateRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot, double time)
        {
            double percent = Math.Max(Math.Min(1.0, localPercent), 0.0);
            // A null previous command gives a default RobotSimState, but when either command lacks
            // exactly one pose the method returns null.
            RobotSimState robotSimState = null;
            if (previousCmd == null)
            {
                return new RobotSimState();
            }
            if (previousCmd.JointValueList.Count == 1 && JointValueList.Count == 1)
            {
                Angleof6Axis from = ((Angleof6Axis)(previousCmd.JointValueList.JointValueList[0] as Angleof6Axis).Clone()).DeepCopy();
                Angleof6Axis to = ((Angleof6Axis)(JointValueList.JointValueList[0] as Angleof6Axis).Clone()).DeepCopy();
                JointCommand.InterpolateSameArm(ref from, ref to);
                Angleof6Axis ang = from.Add(to.MultiplyBy(percent));
                Point3d point;
                robot.ForwardPosition(ang, out point);
                Rhino.Geometry.Vector3d vector3d;
                // The tool speed comes from a finite difference. ForwardPosition is evaluated
                // again after stepping ang by to.Inverse() scaled by 0.001/time, and the position
                // change is divided by 0.001. For time = 2 the step is to.Inverse() × 0.0005; time
                // 0 skips this and reports zero speed.
                if (time == 0.0)
                {
                    vector3d = new Rhino.Geometry.Vector3d(0.0, 0.0, 0.0);
                }
                else
                {
                    Point3d point2;
                    robot.ForwardPosition(ang.Add(to.Inverse().MultiplyBy(1.0 / time).MultiplyBy(0.001)), out point2);
                    vector3d = (point2 - point) / 0.001;
                }
                // The difference vector's length is multiplied by 1000 for the reported speed,
                // while the commanded speed passed beside it is MoveVel.LineVel unchanged.
                double speed = vector3d.Length * 1000.0;
                double speed_mmPs = MoveVel.LineVel;
                robotSimState = new RobotSimState(point, speed, speed_mmPs, MoveVel.RotationalVelocity_radPs);
            }
            return robotSimState;
        }

        public override Angleof6Axis GetAngleof6AxisFromPreviousCmd(RobotCmd previousCmd, double localPercent)
        {
            double percent = Math.Max(Math.Min(1.0, localPercent), 0.0);
            if (previousCmd == null)
            {
                return null;
            }
            if (previousCmd.JointValueList.Count == 1 && JointValueList.Count == 1)
            {
                (previousCmd.JointValueList.JointValueList[0] as Angleof6Axis).GetStateCompare();
                Angleof6Axis from = (Angleof6Axis)(previousCmd.JointValueList.JointValueList[0] as Angleof6Axis).Clone();
                Angleof6Axis to = (Angleof6Axis)(JointValueList.JointValueList[0] as Angleof6Axis).Clone();
                JointCommand.InterpolateSameArm(ref from, ref to);
                // Same clamp, clone and blend as GetTCPPosition, but returns the pose itself
                // instead of a forward-kinematics point.
                return from.Add(to.MultiplyBy(percent));
            }
            return null;
        }

        public override double GetNeededTimeInSeconds(RobotCmd previousCmd)
        {
            if (previousCmd == null)
            {
                return 0.0;
            }
            if (previousCmd.JointValueList.Count == 1 && JointValueList.Count == 1)
            {
                Angleof6Axis from = (Angleof6Axis)(previousCmd.JointValueList.JointValueList[0] as Angleof6Axis).Clone();
                Angleof6Axis to = (Angleof6Axis)(JointValueList.JointValueList[0] as Angleof6Axis).Clone();
                JointCommand.InterpolateSameArm(ref from, ref to);
                Angleof6Axis absMove = to.Abs();
                // Flooring at 1E-10 avoids a division by zero when the rotational velocity is 0,
                // giving a very large time instead.
                double rotVel_radPs = Math.Max(MoveVel.RotationalVelocity_radPs, 1E-10);
                // The joint time is the largest absolute axis move divided by the rotational
                // velocity. For example, a largest move of 1.2 at 0.6 gives 2.
                double jointTime = (new double[]
                {
                    absMove.Ax1,
                    absMove.Ax2,
                    absMove.Ax3,
                    absMove.Ax4,
                    absMove.Ax5,
                    absMove.Ax6
                }.Max()) / rotVel_radPs;
                double time = 0.0;
                // rotVel_radPs is at least 1E-10 here, so this branch runs for any velocity. It
                // weighs the largest external-axis value, scaled by 1000, against the joint time.
                if (rotVel_radPs != 0.0)
                {
                    time = Math.Max(ExternalAxis.Max * 1000.0 / rotVel_radPs, jointTime);
                }
                // The linear estimate divides to.Length by LineVel, floored the same way. The
                // largest of the three estimates wins, and the result is never below 0.001.
                double neededTime = Math.Max(time, to.Length / Math.Max(MoveVel.LineVel, 1E-10));
                return Math.Max(neededTime, 0.001);
            }
            // When the previous command lacks exactly one pose but this one has it, a fixed 1.0 is
            // returned.
            if (JointValueList.Count == 1)
            {
                return 1.0;
            }
            return 0.0;
        }

        public override string PoseToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < JointValueList.Count; i++)
            {
                stringBuilder.Append(JointValueList.JointValueList[i].ToString());
            }
            return stringBuilder.ToString();
        }

        public override string ToString()
        {
            return "JointCMD: " + MoveVel.ToString() + PoseToString();
        }

        public virtual string AngCommand()
        {
            // The base version yields null; the ABB, KUKA and UR subclasses override it with their
            // own angle string.
            return default(string);
        }

        /// <summary>
        /// Expects at least one pose and a set MoveVel. Angles are narrowed to float in order Ax1
        /// to Ax6, and the Ang text comes from the subclass's AngCommand.
        /// </summary>
        public override MyCore.JSON_CMD ConvetToJSONCMD(int id)
        {
            JSON_CMD_JointMove json_CMD_JointMove = new JSON_CMD_JointMove();
            json_CMD_JointMove.Ang = AngCommand();
            json_CMD_JointMove.Ext = ExternalAxis.ToStringSpace_m_ext_rad();
            Angleof6Axis angleof6Axis = (Angleof6Axis)JointValueList.JointValueList[0];
            json_CMD_JointMove.ang6 = new Angle6Radian(new float[] { (float)angleof6Axis.Ax1, (float)angleof6Axis.Ax2, (float)angleof6Axis.Ax3, (float)angleof6Axis.Ax4, (float)angleof6Axis.Ax5, (float)angleof6Axis.Ax6 });
            json_CMD_JointMove.angv = (float)MoveVel.RotationalVelocity_radPs;
            json_CMD_JointMove.Id = id;
            return json_CMD_JointMove;
        }

        public JointCommand(List<double> jointvalues_deg, EAValue eAxis, MovementVel vel)
        {
            // Exactly six degree values are required; any other count, or null, throws a plain
            // Exception.
            if (jointvalues_deg == null || jointvalues_deg.Count != 6)
            {
                throw new Exception();
            }
            // eAxis goes through Copy(), while vel is stored as the same reference, unlike the
            // subclass constructors that pass it through Copy().
            base.ExternalAxis = eAxis.Copy();
            double jv = MathCommon.Math.DegreeToRadian(jointvalues_deg[0]);
            double jv2 = MathCommon.Math.DegreeToRadian(jointvalues_deg[1]);
            double jv3 = MathCommon.Math.DegreeToRadian(jointvalues_deg[2]);
            double jv4 = MathCommon.Math.DegreeToRadian(jointvalues_deg[3]);
            double jv5 = MathCommon.Math.DegreeToRadian(jointvalues_deg[4]);
            double jv6 = MathCommon.Math.DegreeToRadian(jointvalues_deg[5]);
            Angleof6Axis angleof6Axis = new Angleof6Axis(jv, jv2, jv3, jv4, jv5, jv6);
            base.JointValueList = new JointValueGroup(new List<Joint_Value>{ angleof6Axis });
            this.moveVel = vel;
        }

        public JointCommand(MyCore.Ang6AD ang, EAValue eAxis, MovementVel vel)
        {
            if (ang == null)
            {
                throw new Exception();
            }
            base.ExternalAxis = eAxis.Copy();
            Angleof6Axis angleof6Axis = new Angleof6Axis(MathCommon.Math.DegreeToRadian(ang.Ax1), MathCommon.Math.DegreeToRadian(ang.Ax2), MathCommon.Math.DegreeToRadian(ang.Ax3), MathCommon.Math.DegreeToRadian(ang.Ax4), MathCommon.Math.DegreeToRadian(ang.Ax5), MathCommon.Math.DegreeToRadian(ang.Ax6));
            base.JointValueList = new JointValueGroup(new List<Joint_Value>{ angleof6Axis });
            this.moveVel = vel;
        }

        public JointCommand(Angleof6Axis angleof6, EAValue eAxis, MovementVel vel)
        {
            base.ExternalAxis = eAxis.Copy();
            base.JointValueList = new JointValueGroup(new List<Joint_Value>{ angleof6 });
            this.moveVel = vel;
        }

        public JointCommand()
        {
        }
    }
}
