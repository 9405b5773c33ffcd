/*
 * Solves the X_CMD command kinds on a ten-axis arm and checks them. Each command is solved from
 * the previous computed command into joint values, a target plane, a time and an error record,
 * then simulated at a time inside it to check the interpolated TCP and joints. The helpers work on
 * a copy of the arm to read the TCP of joint values, and give every solve its own timer list.
 * Further tests cover the text each kind prints, velocity equality, ArmTaskFormat chaining a
 * command list into one timeline, error reporting for an unreachable target, zero velocity, and
 * the bounds of the comparison error record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyCore;
using Rhino.Geometry;
using Xunit;

namespace EltaFen.Tests
{
    // the X_CMD family solved on an ArmXD (GetComputedCMD), simulated (GetSimulateState), timed, printed; ArmTaskFormat.
    public class XCmdTests
    {
        // The six-joint arm of the kinematics tests: revolute joints [2..7] (limits +-170 deg) between virtual [0],[1] and [8],[9].
        static ArmXD Arm() => ArmXDKinematicsTests.SixJointArm(Plane.WorldXY);

        /// <summary>
        /// Ten joint values in degrees: the zeros at each end go to the virtual axes
        /// [0],[1],[8],[9] and the middle six to the revolute joints, all inside +-170 deg; most
        /// tests use the TCP of this pose as start plane a.
        /// </summary>
        static readonly List<double> PoseA = new List<double> { 0, 0, 20, -70, 100, 30, 60, -40, 0, 0 };

        // TCP [mm] of joint values [deg] on a copy of the arm
        static Plane Tcp(ArmXD arm, JointValueGroup jvg)
        {
            // The copy takes the transform chain computed by GetArmTrfmSequence, and CalPlane is
            // read from it, so the arm passed in is not the one evaluated.
            var copy = new ArmXD(arm, false);
            copy.GetArmTrfmSequence(jvg);
            return copy.ArmOpt.CalPlane;
        }

        /// <summary>
        /// Tolerances passed in range from 1e-9, for plain Cartesian interpolation, to 1e-3
        /// wherever a position comes back through inverse kinematics.
        /// </summary>
        static void Near(Point3d expected, Point3d actual, double tol) => Assert.True(expected.DistanceTo(actual) < tol, expected + " vs " + actual);

        /// <summary>
        /// Keeps the X and Y axes and moves only the origin, in world millimetres; e.g. Shifted(a,
        /// 120, 60, -40) lies sqrt(14400 + 3600 + 1600) = 140 mm from a.
        /// </summary>
        static Plane Shifted(Plane p, double x, double y, double z) => new Plane(p.Origin + new Vector3d(x, y, z), p.XAxis, p.YAxis);

        /// <summary>
        /// Each solve gets a fresh timer list, so timers from one command never show up in the
        /// next; the tests pass null as pre for the first command of a sequence.
        /// </summary>
        static X_CMD_Computed Solve(X_CMD cmd, ArmXD arm, X_CMD_Computed pre)
        {
            var timers = new List<TimerJVG>();
            return cmd.GetComputedCMD(arm, pre, ref timers);
        }

        [Fact]
        public void LineStatesLieOnTheSegmentBetweenStartAndEndTcp()
        {
            ArmXD arm = Arm();
            // a and b share their orientation and lie 140 mm apart, so only the origin has to
            // travel.
            Plane a = Tcp(arm, arm.GetJointValueGroup(PoseA)), b = Shifted(a, 120, 60, -40);
            // With no previous command, this LINE only sets the start state for the line under
            // test.
            X_CMD_Computed first = Solve(new X_CMD_LINE(a, 50), arm, null);
            var timers = new List<TimerJVG>();
            // Solved with its own list so the test can check that exactly one timer is added for
            // this command.
            X_CMD_Computed line = new X_CMD_LINE(b, 50).GetComputedCMD(arm, first, ref timers);

            Near(b.Origin, Tcp(arm, line.JVG).Origin, 1e-3);
            // Time is distance over velocity: 140 mm at 50 gives 2.8 s.
            Assert.Equal(a.Origin.DistanceTo(b.Origin) / 50, line.TimeNeeded_s, 9);
            // The first command adds no time, so the total at the end of the line equals the
            // line's own time.
            Assert.Equal(line.TimeNeeded_s, line.EndTotalTime, 9);
            Assert.Equal(b, Assert.Single(timers).Target_mm);
            // Fractions of the line's time, including its start at 0.
            foreach (double f in new[] { 0, 0.2, 0.5, 0.9 })
            {
                X_Arm_State s = line.GetSimulateState(first, arm, f * line.TimeNeeded_s, out List<Transform> frames);
                // The TCP moves straight in Cartesian space: at f = 0.5 it sits 70 mm from a,
                // halfway to b.
                Near(a.Origin + (b.Origin - a.Origin) * f, s.RealTCP_mm.Origin, 1e-9);
                // Since a and b share their axes, the Z axis stays the target's Z at every
                // fraction.
                Assert.True((s.RealTCP_mm.ZAxis - b.ZAxis).Length < 1e-5);
                // Joint [4] of the state is also first + f * (end - first), so here the joints
                // interpolate linearly as well.
                Assert.Equal(first.JVG[4].Value_m_rad + (line.JVG[4].Value_m_rad - first.JVG[4].Value_m_rad) * f, s.JointGroup[4].Value_m_rad, 9);
                // One transform list of eleven entries comes back for the ten-axis arm at every
                // fraction.
                Assert.Equal(11, frames.Count);
            }
            // A time of twice the duration is past the end; the state equals the end state
            // exactly, not just within a tolerance.
            X_Arm_State end = line.GetSimulateState(first, arm, 2 * line.TimeNeeded_s);
            Assert.Equal(b.Origin, end.RealTCP_mm.Origin);
            // Joint groups are compared through their text.
            Assert.Equal(line.JVG.ToString(), end.JointGroup.ToString());
        }

        // A 250 mm LINE (and a fixed-value LINE) turned 20 deg from a regular UR10 pose ends in the configuration a move along the
        // line reaches (joint values of a 2000-step tracking of the line, computed apart with UR10's DH), at the target.
        [Fact]
        public void LongLineEndsWhereAMoveAlongTheLineEnds()
        {
            // Arm built by URComponentTests.UR5 from the six numbers given.
            ArmXD arm = URComponentTests.UR5(0.1273, -0.612, -0.5723, 0.163941, 0.1157, 0.0922);
            // Start pose given as joint values in degrees, with 30 as the joint velocity.
            X_CMD_Computed pre = Solve(new X_CMD_Joint(new List<double> { 0, 0, -45, -120, 100, -100, -90, 30, 0, 0 }, 30, 0), arm, null);
            // Target 200 mm along X and 150 mm up from the start TCP, then turned 20 deg about
            // world Z around its own origin, so both position and orientation change.
            Plane b = Shifted(Tcp(arm, pre.JVG), 200, 0, 150);
            b.Rotate(20 * Math.PI / 180, Vector3d.ZAxis, b.Origin);
            // Both the plain LINE and the fixed-value LINE, with its four fixed axes at 0, must
            // end in the same joint configuration.
            foreach (X_CMD cmd in new X_CMD[] { new X_CMD_LINE(b, 60), new X_CMD_LINE_Fixed_Value(b, 60) { Raw_FixedValues_mm_deg = new List<double> { 0, 0, 0, 0 } } })
            {
                X_CMD_Computed line = Solve(cmd, arm, pre);
                Assert.True(line.Error_Info.IsErrorPasses());
                // Expected degrees of joints [2..7], compared within 1 deg.
                double[] along = { -100.93, -128.41, 78.48, -48.06, -60.99, -43.86 };
                // Index i + 2 skips the two leading virtual axes.
                Assert.All(Enumerable.Range(0, 6), i => Assert.Equal(along[i], line.JVG[i + 2].Value_mm_deg, 1.0));
            }
        }

        // Each kind from the one before: PTJ / PTJoint reach their plane by IK, Joint takes its values, FIXVAL kinds hold the fixed
        // axes [0],[1],[8],[9], CustomText and Wait stay; times from the velocities; a state inside a joint move is between its ends.
        [Fact]
        public void EachKindIsSolvedFromThePreviousCommand()
        {
            ArmXD arm = Arm();
            Plane a = Tcp(arm, arm.GetJointValueGroup(PoseA));
            // LINE without a velocity, used only as the start state.
            X_CMD_Computed pre = Solve(new X_CMD_LINE(a), arm, null);

            X_CMD_Computed ptj = Solve(new X_CMD_PTJ(Shifted(a, 0, 150, 0), 20, 0), arm, pre);
            Near(Shifted(a, 0, 150, 0).Origin, Tcp(arm, ptj.JVG).Origin, 1e-3);
            // A point-to-point move takes its largest joint change over the joint velocity; e.g. a
            // largest change of 0.7 rad at 20 deg/s (0.349 rad/s) takes about 2.0 s.
            Assert.Equal(ptj.JVG.GetRotMaxDifference_rad(pre.JVG) / (20 * Math.PI / 180), ptj.TimeNeeded_s, 9);
            X_Arm_State half = ptj.GetSimulateState(pre, arm, ptj.TimeNeeded_s / 2);
            // Halfway in time, joint [2] is the mean of its two ends.
            Assert.Equal((pre.JVG[2].Value_m_rad + ptj.JVG[2].Value_m_rad) / 2, half.JointGroup[2].Value_m_rad, 9);
            // In a joint move the TCP of a state is the forward kinematics of its interpolated
            // joints, not a point on a straight line.
            Assert.Equal(Tcp(arm, half.JointGroup).Origin, half.RealTCP_mm.Origin);

            X_CMD_Computed ptjoint = Solve(new X_CMD_PTJoint(Shifted(a, -80, 0, 50), 0, 200), arm, ptj);
            Near(Shifted(a, -80, 0, 50).Origin, Tcp(arm, ptjoint.JVG).Origin, 1e-3);
            Assert.Equal(0, ptjoint.TimeNeeded_s); // only the last axis moves at the line velocity, and it is virtual here

            // Joint values in degrees, ten entries like PoseA, all inside the limits.
            var jointValues = new List<double> { 0, 0, 25, -65, 95, 35, 55, -35, 0, 0 };
            X_CMD_Computed joint = Solve(new X_CMD_Joint(jointValues, 10, 0), arm, ptjoint);
            // The joint command takes its values as they are, without IK.
            Assert.Equal(arm.GetJointValueGroup(jointValues).ToString(), joint.JVG.ToString());
            // Its space target is the forward kinematics of those values.
            Assert.Equal(Tcp(arm, joint.JVG), joint.Space_Target_mm);
            Assert.Equal(joint.JVG.GetRotMaxDifference_rad(ptjoint.JVG) / (10 * Math.PI / 180), joint.TimeNeeded_s, 9);

            Plane c = Shifted(Tcp(arm, joint.JVG), 50, 50, 0);
            // The four values go to the fixed axes [0],[1],[8],[9] in that order.
            X_CMD_Computed ptFixed = Solve(new X_CMD_PTJoint_FixedValue(c, 15, 0) { SetFixedValues_mm_deg = new List<double> { 5, 6, 7, 8 } }, arm, joint);
            Assert.IsType<X_CMD_PTJoint_Fixed_Value_Computed>(ptFixed);
            // Rounded to 9 decimals so unit conversion noise does not fail the exact comparison.
            Assert.Equal(new[] { 5.0, 6, 7, 8 }, new[] { 0, 1, 8, 9 }.Select(i => Math.Round(ptFixed.JVG[i].Value_mm_deg, 9)));
            Near(c.Origin, Tcp(arm, ptFixed.JVG).Origin, 1e-3);

            // Straight move 100 mm up at 25, with new fixed values 1..4.
            X_CMD_Computed lineFixed = Solve(new X_CMD_LINE_Fixed_Value(Shifted(c, 0, 0, 100), 25) { Raw_FixedValues_mm_deg = new List<double> { 1, 2, 3, 4 } }, arm, ptFixed);
            Assert.Equal(new[] { 1.0, 2, 3, 4 }, new[] { 0, 1, 8, 9 }.Select(i => Math.Round(lineFixed.JVG[i].Value_mm_deg, 9)));
            Near(c.Origin + new Vector3d(0, 0, 100), Tcp(arm, lineFixed.JVG).Origin, 1e-3);
            // 100 mm at 25 gives 4 s.
            Assert.Equal(4, lineFixed.TimeNeeded_s, 9);
            // One second in, the TCP is 25 mm up the line.
            Near(c.Origin + new Vector3d(0, 0, 25), lineFixed.GetSimulateState(ptFixed, arm, 1).RealTCP_mm.Origin, 1e-9);

            X_CMD_Computed text = Solve(new X_CMD_CustomText("SetDO 1"), arm, lineFixed);
            X_CMD_Computed wait = Solve(new X_CMD_Wait(2.5), arm, text);
            // Raw text keeps the very same joint group object, not a copy.
            Assert.Same(lineFixed.JVG, text.JVG);
            Assert.Equal(0, text.TimeNeeded_s);
            Assert.Equal(lineFixed.Space_Target_mm, text.GetSimulateState(lineFixed, arm, 0).RealTCP_mm); // raw text: the arm stays
            Assert.Equal(2.5, wait.TimeNeeded_s);
            Assert.Equal(lineFixed.Space_Target_mm, wait.GetSimulateState(text, arm, 1).RealTCP_mm);
            // The total at the end of the wait is every earlier command's time plus 2.5 s; the
            // start LINE and the text add nothing.
            Assert.Equal(new[] { ptj, ptjoint, joint, ptFixed, lineFixed }.Sum(k => k.TimeNeeded_s) + 2.5, wait.EndTotalTime, 9);
        }

        [Fact]
        public void ToStringGivesEachKindsText()
        {
            // X axis along world Y and Y along world -X, which the text prints as the angles
            // 90,0,0.
            var p = new Plane(new Point3d(100, 200, 300), new Vector3d(0, 1, 0), new Vector3d(-1, 0, 0));
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> LINE 250", new X_CMD_LINE(p, 250).ToString());
            // As these cases show, the first list element picks the T word (0 TLEFT, 1 TRIGHT, 3
            // TINTERD followed by the fifth value) and the next three fill A, B and G.
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> LINE 100, FIXVAL A10 B20 G30 TINTERD40",
                new X_CMD_LINE_Fixed_Value(p) { Raw_FixedValues_mm_deg = new List<double> { 3, 10, 20, 30, 40 } }.ToString());
            // With the first velocity 0, the text shows 100 in m/s and ends in a space.
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> PTJ 100(Pose output meter, m/s) ", new X_CMD_PTJ(p, 0).ToString());
            var defaults = new X_CMD_LINE_Fixed_Value(p);
            defaults.MakeDefaultSetFixedValues(Arm()); // the arm's four fixed values
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> LINE 100, FIXVAL A0 B0 G0 TLEFT", defaults.ToString());
            // With a joint velocity of 10, the text shows it in rad/s.
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> PTJ 10(Pose output meter, rad/s)", new X_CMD_PTJoint(p, 10, 0).ToString());
            Assert.StartsWith("ErrorBound", new X_CMD_PTJ(p).ToString()); // both velocities given
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> PTJ 100(Pose output meter, m/s), FIXVAL A10 B20 G30 TLEFT",
                new X_CMD_PTJoint_FixedValue(p, 0) { SetFixedValues_mm_deg = new List<double> { 0, 10, 20, 30, 40 } }.ToString());
            // fixed values not given (yet): no FIXVAL clause; fewer than four: the missing ones empty
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> LINE 100", new X_CMD_LINE_Fixed_Value(p).ToString());
            // Without fixed values, the fixed-value PTJoint prints like a plain one.
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> PTJ 10(Pose output meter, rad/s)", new X_CMD_PTJoint_FixedValue(p, 10, 0).ToString());
            Assert.Equal("PLN(100,200,300,90,0,0, uvw) -> LINE 100, FIXVAL A5 B G TRIGHT", new X_CMD_LINE_Fixed_Value(p) { Raw_FixedValues_mm_deg = new List<double> { 1, 5 } }.ToString());
            // TypeName is the class name of the wrapped command, and X_CMD when none is given.
            Assert.Equal("X_CMD_LINE", new X_CMD_type(new X_CMD_LINE(p)).TypeName);
            Assert.Equal("X_CMD", new X_CMD_type().TypeName);
            // The joint command's text does not include its values.
            Assert.Equal("Joint", new X_CMD_Joint(new List<double>(), 1, 0).ToString());
            Assert.Equal("MoveJ", new X_CMD_CustomText("MoveJ").ToString());
            // An empty custom text gives null, not an empty string.
            Assert.Null(new X_CMD_CustomText("").ToString());
            Assert.Equal("Wait: 1.5s", new X_CMD_Wait(1.5).ToString());
        }

        [Fact]
        public void VelocitiesAreEqualWhenTheirValuesAre()
        {
            // Velocities compare by value: a deep copy is equal, while a different first value or
            // a different Moveable kind with the same velocity and text is not.
            var v = new MovementVel(100, 10, 0, 0);
            Assert.Equal(v, v.DeepCopy());
            Assert.NotEqual(v, new MovementVel(50, 10, 0, 0));
            Assert.NotEqual(new MovementVel(0.5, "move", MovementVel.Moveable_PTP), new MovementVel(0.5, "move", MovementVel.Moveable_LIN));
            Assert.False(v.Equals(null));
        }

        [Fact]
        public void TaskGivesTrajectoryAndStateAtSlider()
        {
            ArmXD arm = Arm();
            Plane a = Tcp(arm, arm.GetJointValueGroup(PoseA)), b = Shifted(a, 200, 0, 0);
            // Timeline: the LINE to b is 200 mm at 100, taking 0 to 2 s; the text takes 0 s; the
            // wait runs from 2 to 4 s; the PTJ follows.
            var cmds = new List<X_CMD> { new X_CMD_LINE(a), new X_CMD_LINE(b, 100), new X_CMD_CustomText("x"), new X_CMD_Wait(2), new X_CMD_PTJ(Shifted(a, 0, 100, 0), 20, 0) };
            // The fourth argument is a function that always returns null.
            var task = new ArmTaskFormat(arm, cmds, null, (t, map) => null);

            Assert.Null(task.ErrorInfo);
            Assert.Equal(5, task.ComputedCMDs.Count);
            // Total is 2 s of line, 2 s of wait and the PTJ's own time; the start LINE and the
            // text add nothing.
            Assert.Equal(2 + 2 + task.ComputedCMDs[4].TimeNeeded_s, task.TotalTime, 9);
            // GetState takes a fraction of the total time: 1 / TotalTime is 1 s in, halfway along
            // LINE b, 100 mm from a.
            Near(a.Origin + new Vector3d(100, 0, 0), task.GetState(1 / task.TotalTime).RealTCP_mm.Origin, 1e-9);
            // Three seconds in falls inside the wait, so the TCP stays exactly at b.
            Assert.Equal(b.Origin, task.GetState(3 / task.TotalTime, out List<Transform> frames).RealTCP_mm.Origin);
            Assert.Equal(11, frames.Count);
            // Fraction 1 is the end of the last PTJ.
            Near(Shifted(a, 0, 100, 0).Origin, task.GetState(1).RealTCP_mm.Origin, 1e-3);

            List<Line> path = task.GetTCPTrajectory();
            // Thirty samples per command, joined into one fewer segments: 5 * 30 - 1 = 149.
            Assert.Equal(5 * 30 - 1, path.Count);
            Assert.Equal(a.Origin, path[0].From);
            // Consecutive segments share their end points, so the path is continuous.
            for (int i = 1; i < path.Count; i++) Assert.Equal(path[i - 1].To, path[i].From);
            // path[45].To is sample 46 of 150, taken at 46/150 of the total time; on LINE b (100
            // mm/s) that is 100 * t mm along X.
            Near(a.Origin + new Vector3d(200 * 46 / 150.0 * task.TotalTime / 2, 0, 0), path[45].To, 1e-9); // on LINE b

            // a task starting with a raw text command: the arm stays at its home until the next command
            var textFirst = new ArmTaskFormat(arm, new List<X_CMD> { new X_CMD_CustomText("x"), new X_CMD_LINE(a) }, null, (t, map) => null);
            path = textFirst.GetTCPTrajectory();
            // The trajectory starts at the space target the raw text command was given.
            Assert.Equal(textFirst.ComputedCMDs[0].Space_Target_mm.Origin, path[0].From);
            // Two commands give 2 * 30 - 1 = 59 segments.
            Assert.Equal(2 * 30 - 1, path.Count);
        }

        // Error path: an unreachable LINE ends and is reported by the task, also when a later command is solved.
        [Fact]
        public void UnreachableTargetIsReported()
        {
            ArmXD arm = Arm();
            // The shifted target lies 3 m along X from a.
            Plane a = Tcp(arm, arm.GetJointValueGroup(PoseA)), far = Shifted(a, 3000, 0, 0);
            var task = new ArmTaskFormat(arm, new List<X_CMD> { new X_CMD_LINE(a), new X_CMD_LINE(far), new X_CMD_LINE(a) }, null, (t, map) => null);
            // The task reports the failing command's message.
            Assert.Equal("The Joint Values Command Cannot Achive tcp Cmd", task.ErrorInfo);
            Assert.False(task.ComputedCMDs[1].Error_Info.IsErrorPasses());
            // The third command, back at a, is still solved and passes, so solving goes on after
            // the failed one.
            Assert.True(task.ComputedCMDs[2].Error_Info.IsErrorPasses());
        }

        // Zero velocity: the command takes no time and every state is its end state.
        [Theory]
        [InlineData("line")]
        [InlineData("ptj")]
        public void ZeroVelocityTakesNoTime(string kind)
        {
            ArmXD arm = Arm();
            Plane a = Tcp(arm, arm.GetJointValueGroup(PoseA)), b = Shifted(a, 100, 0, 0);
            X_CMD_Computed pre = Solve(new X_CMD_LINE(a), arm, null);
            // LINE with velocity 0, or PTJ with both velocities 0.
            X_CMD_Computed c = Solve(kind == "line" ? new X_CMD_LINE(b, 0) : (X_CMD)new X_CMD_PTJ(b, 0, 0), arm, pre);
            Assert.Equal(0, c.TimeNeeded_s);
            // At time 0 the state is already the end state at b.
            Near(b.Origin, c.GetSimulateState(pre, arm, 0).RealTCP_mm.Origin, 1e-3);
        }

        [Theory]
        [InlineData(0.0005, 0, true)]
        [InlineData(0.002, 0, false)]  // origin more than 1 um off
        [InlineData(0, 0.01, false)]   // axes turned
        public void ErrorPassesWithinItsBounds(double offset_mm, double turn_rad, bool passes)
        {
            // Target at (500, 0, 300) with its normal along world Z.
            Plane target = new Plane(new Point3d(500, 0, 300), Vector3d.ZAxis);
            Plane cal = Shifted(target, offset_mm, 0, 0);
            // The turn case leaves the origin where it is, since its diagonal error is checked as
            // 0 below.
            cal.Rotate(turn_rad, Vector3d.ZAxis);
            // Target, computed plane and Plane.Unset as the third plane.
            var info = new CMD_cmp_error_info(target, cal, Plane.Unset);
            // Cases: 0.0005 mm passes, 0.002 mm fails, and a turn of 0.01 rad fails even with no
            // offset.
            Assert.Equal(passes, info.IsErrorPasses());
            // ErrorBounds[1] is a dynamic bound whose diagonal error equals the origin offset,
            // e.g. 0.002 mm gives 0.002.
            Assert.Equal(offset_mm, ((CMD_cmp_error_bound_dynamic)info.ErrorBounds[1]).Error_Diagonal, 9);
        }
    }
}
