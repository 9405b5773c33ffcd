/*
 * Builds a six-joint ArmXD and checks its kinematics against itself. Forward kinematics runs
 * through GetArmTrfmSequence and ArmOpt.CalPlane, and IKSolver must recover a pose that forward
 * kinematics produced. Space and body Jacobians are compared with finite differences of the TCP
 * transform, and the tool offset, an unreachable target and the joint limits are each checked. The
 * arm is then saved through ArmXDParam's Write and Read, and the casts among ArmXDType,
 * RobotPackage and RobotWrapper are tested. TcpPlane_m divides CalPlane's origin by 1000, so it
 * compares in the same units as the link offsets and the 0.1 tool offset.
 */
using System.Collections.Generic;
using GH_IO.Serialization;
using MyCore;
using Rhino.Geometry;
using Xunit;

namespace EltaFen.Tests
{
    // ArmXD forward/inverse kinematics, Jacobian, limits, and the arm carried by its param and goo types.
    public class ArmXDKinematicsTests
    {
        // A six-joint arm in ArmXD's joint layout: [0],[1] virtual root/column, [2..7] revolute (limits +-170 deg), [8],[9] virtual.
        internal static ArmXD SixJointArm(Plane root, bool withTool = true)
        {
            // Only entries 2 to 7 are read; the virtual joints get 0 regardless of the array.
            double[] alpha = { 0, 0, -90, 0, 90, -90, 90, 0, 0, 0 };
            var joints = new List<RobotJoint>();
            for (int j = 0; j < 10; j++)
                joints.Add(j >= 2 && j < 8 ? new RobotJoint(j, alpha[j], 90, 'R', -170, 170) : new RobotJoint(j, 0, 90, '0'));
            // There are eleven transforms for ten joints; their translations add up to about 1.415
            // before the tool.
            var links = new List<Transform>
            {
                Transform.Identity, Transform.Identity, Transform.Translation(0, 0, 0.4),
                Transform.Translation(0.025, 0, 0), Transform.Translation(0.455, 0, 0), Transform.Translation(0.035, 0, 0),
                Transform.Translation(0, 0, 0.42), Transform.Identity, Transform.Translation(0, 0, 0.08),
                Transform.Identity, Transform.Identity
            };
            // The tool shifts the TCP 0.1 along the flange z axis and leaves the axes unchanged,
            // which ArmWithoutToolHasItsTcpAtTheFlange checks.
            var tool = !withTool ? null : new EndEffector(new MyMath.RigidTransform(new MyMath.Quat(1, 0, 0, 0), new MyMath.Vec3f(0, 0, 0.1f)), new MyMath.Vec3f(0, 0, 1), (LinkGroup)null);
            return new ArmXD(joints, links, tool, root, new List<LinkGroup>(), new List<double> { 0, 0, 0, -90, 90, 0, 45, 0, 0, 0 });
        }

        static Plane TcpPlane_m(ArmXD arm, JointValueGroup jvg)
        {
            // CalPlane is read from ArmOpt, which GetArmTrfmSequence fills, so that call must come
            // first.
            arm.GetArmTrfmSequence(jvg);
            Plane p = arm.ArmOpt.CalPlane;
            return new Plane(new Point3d(p.OriginX / 1000, p.OriginY / 1000, p.OriginZ / 1000), p.XAxis, p.YAxis);
        }

        static void AssertSamePlane(Plane a, Plane b, double tol)
        {
            Assert.True(a.Origin.DistanceTo(b.Origin) < tol, a.Origin + " vs " + b.Origin);
            Assert.True((a.XAxis - b.XAxis).Length < tol && (a.YAxis - b.YAxis).Length < tol, a + " vs " + b);
        }

        [Theory]
        [InlineData(20, -70, 100, 30, 60, -40, false)]
        [InlineData(10, -80, 95, 5, 40, 10, true)]
        public void InverseThenForwardKinematicsReturnsTheTarget(double a1, double a2, double a3, double a4, double a5, double a6, bool movedRoot)
        {
            Plane root = movedRoot ? new Plane(new Point3d(1, 2, 0.5), new Vector3d(0, 1, 0), new Vector3d(-1, 0, 0)) : Plane.WorldXY;
            ArmXD arm = SixJointArm(root);
            // The target comes from forward kinematics of known angles, so a solution certainly
            // exists.
            Plane target = TcpPlane_m(arm, arm.GetJointValueGroup(new List<double> { 0, 0, a1, a2, a3, a4, a5, a6, 0, 0 }));

            JointValueGroup prev = arm.PrevJoint;
            Transform tcp = Transform.Identity, tcpInv = Transform.Identity;
            // The solver starts from PrevJoint; the test compares the plane reached rather than
            // the angles, because another set of joint values may reach the same pose.
            CMD_cmp_error_info info = arm.IKSolver(target, out _, ref tcp, ref tcpInv, ref prev, out JointValueGroup solved, null, 1e-7f, 1e-7f, 50);

            Assert.True(info.IsConverged);
            AssertSamePlane(target, TcpPlane_m(arm, solved), 1e-5);
        }

        [Fact]
        public void JacobiansAreTheTcpVelocityOfEachJoint()
        {
            ArmXD arm = SixJointArm(Plane.WorldXY);
            var theta = new Matrix(6, 1);
            // The angles are -0.5, -0.2, 0.1, 0.4, 0.7 and 1.0 in radians, the unit the later test
            // converts degrees into for theta.
            for (int i = 0; i < 6; i++) theta[i, 0] = 0.3 * i - 0.5;
            Matrix space = arm.Get_Jacobian_Space(theta, out _, out Transform t0, out Transform t0Inv);
            Matrix body = arm.Get_Jacobian_Body(theta, out _, out _, out _);
            const double h = 1e-6;
            for (int k = 0; k < 6; k++)
            {
                Matrix moved = theta.Duplicate();
                moved[k, 0] += h;
                arm.Get_Jacobian_Space(moved, out _, out Transform t1, out _);
                // For small h, T1 * T0inv is close to I + [S]h and T0inv * T1 is close to I +
                // [B]h, where the twist matrix holds the skew matrix of w and the column v.
                // Halving the skew differences therefore gives w, and the last column divided by h
                // gives v.
                Transform s = t1 * t0Inv, b = t0Inv * t1; // e^[S]h and e^[B]h
                double[] fdSpace = { (s.M21 - s.M12) / 2 / h, (s.M02 - s.M20) / 2 / h, (s.M10 - s.M01) / 2 / h, s.M03 / h, s.M13 / h, s.M23 / h };
                double[] fdBody = { (b.M21 - b.M12) / 2 / h, (b.M02 - b.M20) / 2 / h, (b.M10 - b.M01) / 2 / h, b.M03 / h, b.M13 / h, b.M23 / h };
                for (int r = 0; r < 6; r++)
                {
                    // Rows 0 to 2 are angular and rows 3 to 5 linear; four decimals leave room for
                    // the error of order h in a one-sided difference.
                    Assert.Equal(fdSpace[r], space[r, k], 4);
                    Assert.Equal(fdBody[r], body[r, k], 4);
                }
            }
        }

        // An arm without a tool (as Read gives when none was stored) has its TCP at the flange; a copy sets its preview.
        [Fact]
        public void ArmWithoutToolHasItsTcpAtTheFlange()
        {
            ArmXD arm = SixJointArm(Plane.WorldXY), bare = SixJointArm(Plane.WorldXY, false);
            var values = new List<double> { 0, 0, 20, -70, 100, 30, 60, -40, 0, 0 };
            Plane flange = TcpPlane_m(bare, bare.GetJointValueGroup(values));
            // The tool's TCP must equal the bare arm's flange moved 0.1 along its z axis, with the
            // same axes.
            AssertSamePlane(new Plane(flange.Origin + 0.1 * flange.ZAxis, flange.XAxis, flange.YAxis), TcpPlane_m(arm, arm.GetJointValueGroup(values)), 1e-6);
            var theta = new Matrix(6, 1);
            // Entries 2 to 7 are the revolute joints, and their degrees become radians for the
            // Jacobian.
            for (int i = 0; i < 6; i++) theta[i, 0] = values[i + 2] * System.Math.PI / 180;
            bare.Get_Jacobian_Body(theta, out _, out Transform tcp, out _);
            Assert.True(flange.Origin.DistanceTo(new Point3d(tcp.M03, tcp.M13, tcp.M23)) < 1e-6);

            var copy = new ArmXD(arm, false);
            copy.GetArmTrfmSequence(copy.PrevJoint, out List<Transform> frames);
            // There is no assertion here: building the frames and the preview mesh on the copy
            // only has to complete without throwing.
            copy.SetPreviewMesh(copy.PrevJoint, frames);
        }

        [Fact]
        public void UnreachableTargetIsReportedNotConvergedAndKeepsTheJoints()
        {
            ArmXD arm = SixJointArm(Plane.WorldXY);
            JointValueGroup prev = arm.PrevJoint;
            Transform tcp = Transform.Identity, tcpInv = Transform.Identity;
            // The link offsets and the tool add up to about 1.5, so a point 5 away from the base
            // is out of reach.
            CMD_cmp_error_info info = arm.IKSolver(new Plane(new Point3d(5, 0, 0), Vector3d.ZAxis), out _, ref tcp, ref tcpInv, ref prev, out JointValueGroup solved, null);

            Assert.IsType<CMD_not_reach_or_error_info>(info);
            Assert.False(info.IsConverged);
            // The returned joints equal the previous ones, compared through ToString.
            Assert.Equal(prev.ToString(), solved.ToString());
        }

        [Theory]
        [InlineData(535, true, 535)]   // 175 after wrapping, beyond +170: joint 4 reported, and the state keeps its value
        [InlineData(190, false, 190)]  // -170 after wrapping: inside
        public void JointBeyondItsLimitIsReported(double a3_deg, bool outOfLimit, double keptValue)
        {
            ArmXD arm = SixJointArm(Plane.WorldXY);
            // The tested angle sits at list index 4, the same index that CheckOutOfLimit reports.
            var state = new X_Arm_State { JointGroup = arm.GetJointValueGroup(new List<double> { 0, 0, 0, -90, a3_deg, 0, 45, 0, 0, 0 }) };
            bool isOut = false;
            int errorJoint = 0;
            // isOut and errorJoint start at false and 0; inside the limits the method sets
            // errorJoint to -1.
            arm.CheckOutOfLimit(state, ref isOut, ref errorJoint);

            Assert.Equal(outOfLimit, isOut);
            Assert.Equal(outOfLimit ? 4 : -1, errorJoint);
            // The stored value stays unwrapped: it is 535, not 175.
            Assert.Equal(keptValue, state.JointGroup[4].Value_mm_deg, 6);
        }

        [Fact]
        public void ParamKeepsItsArmThroughWriteAndRead()
        {
            ArmXD arm = SixJointArm(new Plane(new Point3d(1, 2, 0.5), new Vector3d(0, 1, 0), new Vector3d(-1, 0, 0)));
            // System is set so that the read-back check below can show it survives Write and Read.
            arm.System = CommonValues.RobotUR;
            var param = new ArmXDParam();
            param.SetPersistentData(new ArmXDType(arm));
            var chunk = new GH_LooseChunk("param");
            Assert.True(param.Write(chunk));

            var read = new ArmXDParam();
            Assert.True(read.Read(chunk));
            // The read param holds a single goo, and its arm must behave like the original.
            ArmXD copy = ((ArmXDType)System.Linq.Enumerable.Single(read.PersistentData.AllData(true))).Value;

            JointValueGroup jvg = arm.GetJointValueGroup(new List<double> { 0, 0, 20, -70, 100, 30, 60, -40, 0, 0 });
            AssertSamePlane(TcpPlane_m(arm, jvg), TcpPlane_m(copy, copy.GetJointValueGroup(new List<double> { 0, 0, 20, -70, 100, 30, 60, -40, 0, 0 })), 1e-6);
            Assert.Equal(arm.PrevJoint.ToString(), copy.PrevJoint.ToString());
            Assert.Equal(CommonValues.RobotUR, copy.System);
        }

        [Fact]
        public void PackageAndWrapperGooCarryTheArm()
        {
            ArmXD arm = SixJointArm(Plane.WorldXY);

            // The conversions pass the same arm instance through, not a copy.
            Assert.Same(arm, (ArmXD)new RobotPackageType(arm));
            Assert.Same(arm, ((RobotPackage)arm).MainRobot);
            ArmXD fromWrapper = null;
            Assert.True(new RobotWrapperType(arm).CastTo(ref fromWrapper));
            Assert.Same(arm, fromWrapper);
            var goo = new ArmXDType();
            Assert.True(goo.CastFrom(new RobotWrapper(arm, null, null)));
            Assert.Same(arm, goo.Value);
            string text = null;
            Assert.False(goo.CastTo(ref text));
        }
    }
}
