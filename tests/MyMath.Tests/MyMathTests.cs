using System;
using MyMath;
using Xunit;
using SN = System.Numerics;

namespace MyMath.Tests
{
    public class MyMathTests
    {
        /// <summary>
        /// Degrees to radians; 90 * Deg ≈ 1.5708.
        /// </summary>
        const float Deg = (float)(Math.PI / 180);

        static void Near(float expected, float actual, float tol = 1e-3f)
        {
            Assert.True(Math.Abs(expected - actual) <= tol, $"expected {expected}, got {actual}");
        }

        static void Near(Vec3f e, Vec3f a, float tol = 1e-3f)
        {
            Near(e.X, a.X, tol); Near(e.Y, a.Y, tol); Near(e.Z, a.Z, tol);
        }

        /// <summary>
        /// All 16 entries, bottom row included.
        /// </summary>
        static void Near(RigidTransform e, RigidTransform a, float tol = 1e-3f)
        {
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    Near(e[i, j], a[i, j], tol);
        }

        // a rotation through every representation and back.
        [Theory]
        [InlineData(10, 0, 0)]
        [InlineData(30, -45, 60)]
        [InlineData(-170, 20, 135)]
        [InlineData(5, 80, -100)]
        [InlineData(179, -1, -179)]
        public void Rotation_ThroughEveryRepresentation_ReturnsIt(float a, float b, float c)
        {
            // B stays inside (-90, 90), so the XYZ angles are unique and can be compared as given,
            // 179 and -179 included.
            var start = new Euler_XYZ_deg(a, b, c);
            RigidTransform m = start.RigidTF;                        // Euler XYZ -> matrix
            Quat q = m.GetQuat();                                    // matrix -> quaternion
            var aa = new Axis_Angle_rad(q);                          // quaternion -> axis-angle
            var fromQuat = new RigidTransform(aa.GetQuat());         // axis-angle -> quaternion -> matrix
            Near(m, fromQuat);
            var mat3 = new Mat3x3(aa.GetQuat());                     // quaternion -> Mat3x3
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    Near(m[i, j], mat3[i, j]);
            var zyx = new Euler_ZYX_deg(fromQuat);                   // matrix -> Euler ZYX
            // Rebuilt from its ZYX angles, the matrix must equal the one from the XYZ angles.
            var viaZyx = new EulerAngle(zyx.A_deg, zyx.B_deg, zyx.C_deg, EulerAngleOrder.ZYX).RigidTF;
            Near(m, viaZyx);
            var frame = new Frame(viaZyx);                           // matrix -> frame -> matrix
            var back = new EulerAngle(frame.GetTFRigid(), EulerAngleOrder.XYZ);
            Near(a, back.A_deg, 0.05f); Near(b, back.B_deg, 0.05f); Near(c, back.C_deg, 0.05f);
        }

        // Gimbal lock: B = +-90 deg, only A-C (or A+C) is defined; the matrix must survive the round trip.
        [Theory]
        [InlineData(30, 90, 10)]
        [InlineData(-40, -90, 25)]
        public void EulerXYZ_GimbalLock_KeepsTheRotation(float a, float b, float c)
        {
            // Only B is compared; A and C alone are not unique here, so the matrix is compared
            // instead.
            var m = new Euler_XYZ_deg(a, b, c).RigidTF;
            var e = new Euler_XYZ_deg(m);
            Near(b, e.B_deg, 0.05f);
            Near(m, e.RigidTF, 2e-3f);
        }

        [Fact]
        public void Quaternion_ToMatrix_KeepsTheAngle()
        {
            // 10 deg about X (a square root of the components would turn this into about 33 deg)
            var q = new Axis_Angle_rad(new Vec3f(1, 0, 0), 10 * Deg).GetQuat();
            // The translation (1,2,3) must leave the angles alone.
            var e = new Euler_XYZ_deg(new RigidTransform(q, new Vec3f(1, 2, 3)));
            Near(10, e.A_deg, 1e-2f);
            // Halfway from identity gives half the angle, 5 deg.
            var half = Quat.Slerp(Quat.Identity, q, 0.5f);
            Near(5 * Deg, new Axis_Angle_rad(half).Angle_rad, 1e-4f);
        }

        // compose, invert, frames map points.
        [Fact]
        public void RigidTransform_ComposeInvert_AndFrameTransform()
        {
            // The rotation is applied first, then the translation.
            var t = RigidTransform.Translate(new Vec3f(1, 2, 3)) * new Euler_ZYX_deg(30, 20, 10).RigidTF;
            Near(RigidTransform.CreateIdentity(), t * t.GetInverse(), 1e-5f);
            Near(RigidTransform.CreateIdentity(), t.GetInverse() * t, 1e-5f);
            Assert.True(new RotationTransform(t * t.GetInverse()).IsIdentity);

            // rotation by 90 deg about Z around centre (1,0,0): the point (2,0,0) goes to (1,1,0)
            var r = RigidTransform.RotationAround(90 * Deg, new Vec3f(0, 0, 2), new Vec3f(1, 0, 0));
            // r times a translation to (2,0,0) puts the point (2,0,0) through r.
            Near(new Vec3f(1, 1, 0), new Frame(r * RigidTransform.Translate(new Vec3f(2, 0, 0))).Origin, 1e-5f);

            // a frame that is not WorldXY, moved by t: origin R*o + p, axes R*x, R*y
            var f = new Frame(new Vec3f(1, 0, 0), new Vec3f(0, 1, 0), new Vec3f(-1, 0, 0));
            var moved = f.Transform(t);
            Near(new Frame(t * f.GetTFRigid()).Origin, moved.Origin, 1e-5f);
            Near(new Frame(t * f.GetTFRigid()).XAxis, moved.XAxis, 1e-5f);
            Near(new Frame(t * f.GetTFRigid()).ZAxis, moved.ZAxis, 1e-5f);
            Near(RigidTransform.CreateIdentity(), (f * f.GetInverse()).GetTFRigid(), 1e-5f);
            Near(f.GetTFRigid().GetInverse(), f.GetInverse().GetTFRigid(), 1e-5f);
            // The offset (1,3,2) in world axes reads (3,-1,2) along f's axes (world Y, -X, Z).
            Near(new Vec3f(3, -1, 2), f.RelativeTransTo(new Frame(new Vec3f(2, 3, 2), Vec3f.XAxis(), Vec3f.YAxis())).Origin, 1e-5f);

            // a copy changed by its setters leaves the original as it was
            var copy = t;
            copy.SetTranslate(new Vec3f(0, 0, 0));
            copy.SetRotation(RotationTransform.CreateDefault());
            Near(RigidTransform.Translate(new Vec3f(1, 2, 3)) * new Euler_ZYX_deg(30, 20, 10).RigidTF, t, 1e-6f);
            // Tolerance 0: the setters must give an exact identity.
            Near(RigidTransform.CreateIdentity(), copy, 0);
        }

        [Fact]
        public void Frame_FromNumericsMatrix_ReadsRowsAndTranslationRow()
        {
            // System.Numerics uses row vectors, so this product rotates first and then translates,
            // with the translation in the fourth row.
            var sq = SN.Quaternion.CreateFromAxisAngle(SN.Vector3.Normalize(new SN.Vector3(1, 2, 3)), 0.7f);
            var m = SN.Matrix4x4.CreateFromQuaternion(sq) * SN.Matrix4x4.CreateTranslation(4, 5, 6);
            // Quat takes W first.
            var q = new Quat(sq.W, sq.X, sq.Y, sq.Z);
            var expected = new Frame(new RigidTransform(q, new Vec3f(4, 5, 6)));
            var f = new Frame(m);
            Near(expected.Origin, f.Origin, 1e-5f);
            Near(expected.XAxis, f.XAxis, 1e-5f);
            Near(expected.YAxis, f.YAxis, 1e-5f);
        }

        // product of exponentials of a planar two-joint arm, checked by hand.
        [Theory]
        [InlineData(30, -45)]
        [InlineData(-120, 75)]
        public void ProductOfExponentials_TwoJointChain_GivesHandPose(float t1, float t2)
        {
            // Link lengths of the planar arm.
            const float L1 = 0.5f, L2 = 0.3f;
            // revolute about Z through the origin, and about Z through (L1,0,0): v = -w x q
            var j1 = new RobotJoint(new Vec3f(0, 0, 1), new Vec3f(0, 0, 0), new Vec3f(0, 0, 0));
            // -(0,0,1) x (L1,0,0) = (0,-L1,0).
            var j2 = new RobotJoint(new Vec3f(0, 0, 1), new Vec3f(L1, 0, 0), new Vec3f(0, -L1, 0));
            // At zero angles the hand lies at L1+L2 along X, unrotated.
            var home = RigidTransform.Translate(new Vec3f(L1 + L2, 0, 0));
            // Joint 1's exponential is leftmost, and home is applied last.
            var pose = TwistCommon.MatrixExp6(new Twist(j1, t1 * Deg)) * TwistCommon.MatrixExp6(new Twist(j2, t2 * Deg)) * home;

            double a1 = t1 * Deg, a12 = (t1 + t2) * Deg;
            // The hand's rotation is the sum of both joint angles.
            var hand = RigidTransform.Translate(new Vec3f(L1 * Math.Cos(a1) + L2 * Math.Cos(a12), L1 * Math.Sin(a1) + L2 * Math.Sin(a12), 0))
                       * RigidTransform.FromPureRotZ((float)a12);
            Near(hand, pose, 1e-5f);
        }

        // the log of a pose and the exp of that twist give the pose back; theta = 0 is a pure translation.
        [Fact]
        public void MatrixLog6_ThenExp6_ReturnsThePose()
        {
            var t = RigidTransform.Translate(new Vec3f(0.2f, -0.4f, 0.9f)) * new Euler_XYZ_deg(20, -35, 50).RigidTF;
            Near(t, TwistCommon.MatrixExp6(TwistCommon.MatrixLog6(t)), 1e-4f);

            // No rotation: theta is the length, 5, and the unit velocity is (0,0.6,0.8).
            var shift = RigidTransform.Translate(new Vec3f(0, 3, 4));
            var tw = TwistCommon.MatrixLog6(shift);
            Near(5, tw.Theta, 1e-5f);
            Near(new Vec3f(0, 0.6f, 0.8f), tw.Unit_Vel_m_s, 1e-5f);
            Near(shift, TwistCommon.MatrixExp6(tw), 1e-5f);
        }

        // a half turn (a tool pointing down) has a log of pi about its axis, and its exp gives the frame back.
        [Theory]
        [InlineData(1, 0, 0, 0, -1, 0)]
        [InlineData(-1, 0, 0, 0, 1, 0)]
        public void MatrixLog6_HalfTurn_GivesPiAboutItsAxis(float xx, float xy, float xz, float yx, float yy, float yz)
        {
            // Z = X x Y is (0,0,-1) in both cases: a half turn about X in the first case, about Y
            // in the second.
            var t = new Frame(new Vec3f(0.5f, 0.1f, 0.3f), new Vec3f(xx, xy, xz), new Vec3f(yx, yy, yz)).GetTFRigid();
            var tw = TwistCommon.MatrixLog6(t);
            Near((float)Math.PI, tw.Theta, 1e-6f);
            Near(1, Math.Abs(xx > 0 ? tw.Unit_Omg_rad_s.X : tw.Unit_Omg_rad_s.Y), 1e-6f);
            Near(t, TwistCommon.MatrixExp6(tw), 1e-5f);
        }

        // a half turn about (0,1,3)/sqrt(10), whose float trace is a rounding off -1, has a log of pi about that axis.
        [Fact]
        public void SO3ToOmghatTheta_HalfTurnWithRoundedTrace_GivesItsAxis()
        {
            // In exact numbers the trace is -1 -0.8 +0.8 = -1; (R+I)/2 has 0.1 and 0.9 on its
            // diagonal, the squares of the axis components.
            var log = TwistCommon.SO3ToOmghatTheta(new RotationTransform(new float[,] { { -1, 0, 0 }, { 0, -0.8f, 0.6f }, { 0, 0.6f, 0.8f } }));
            Near((float)Math.PI, log.Angle_rad, 1e-6f);
            Near(new Vec3f(0, (float)Math.Sqrt(0.1), (float)Math.Sqrt(0.9)), log.Axis, 1e-5f);
        }

        // GetTwist keeps both velocities as given; its exp turns 2 rad about z through q, where v = -w x q.
        [Fact]
        public void GetTwist_KeepsBothVelocities()
        {
            // -w x q = (2qy, -2qx, 0) = (0.2,-0.4,0) gives q = (0.2,0.1,0); |w| = 2 gives the 2
            // rad.
            var tw = Twist.GetTwist(new Vec3f(0, 0, 2), new Vec3f(0.2f, -0.4f, 0));
            Near(new Vec3f(0.2f, -0.4f, 0), tw.LinearVelocity, 1e-6f);
            Near(new Vec3f(0, 0, 2), tw.AngularVelocity, 1e-6f);
            Near(RigidTransform.RotationAround(2, new Vec3f(0, 0, 1), new Vec3f(0.2f, 0.1f, 0)), TwistCommon.MatrixExp6(tw), 1e-5f);
            Near(RigidTransform.FromPureRotZ(2), TwistCommon.MatrixExp6(Twist.GetTwist(new Vec3f(0, 0, 2), new Vec3f(0, 0, 0))), 1e-5f);
            // no angular velocity: a slide of |v| along v
            var slide = Twist.GetTwist(new Vec3f(0, 0, 0), new Vec3f(0, 3, 4));
            Near(5, slide.Theta, 1e-6f);
            Near(RigidTransform.Translate(new Vec3f(0, 3, 4)), TwistCommon.MatrixExp6(slide), 1e-5f);
        }

        [Fact]
        public void PrismaticJoint_SlidesAlongItsAxis()
        {
            // No angular part: a prismatic joint of speed 2, so 0.25 moves 0.5 along Z.
            var slide = new RobotJoint(new Vec3f(0, 0, 0), new Vec3f(0, 0, 0), new Vec3f(0, 0, 2));
            var tw = new Twist(slide, 0.25f);
            Near(new Vec3f(0, 0, 0.5f), TwistCommon.MatrixExp6(tw).TranslateVec3f, 1e-6f);
            // Tolerance 0: a zero angle gives the exact identity.
            Near(RigidTransform.CreateIdentity(), TwistCommon.MatrixExp6(new Twist(slide, 0)), 0);
        }

        // Ad_T S equals T [S] T^-1, and a joint moved by T carries the adjoint screw.
        [Fact]
        public void Adjoint_MatchesConjugation_AndJointTransform()
        {
            var t = RigidTransform.Translate(new Vec3f(1, -2, 0.5f)) * new Euler_XYZ_deg(15, 25, -40).RigidTF;
            var s = new Twist(new Vec3f(0, 0.6f, 0.8f), new Vec3f(0.3f, -0.1f, 0.2f), 1);
            var ad = TwistCommon.Adjoint(t.ConvertToMat4x4());
            // Angular part first, then linear, matching the adjoint's layout.
            var v6 = new float[] { s.Unit_Omg_rad_s.X, s.Unit_Omg_rad_s.Y, s.Unit_Omg_rad_s.Z, s.Unit_Vel_m_s.X, s.Unit_Vel_m_s.Y, s.Unit_Vel_m_s.Z };
            var r = ad * MathNet.Numerics.LinearAlgebra.Vector<float>.Build.DenseOfArray(v6);
            var conj = t.ConvertToMat4x4() * TwistCommon.VecTose3(s) * t.ConvertToMat4x4().ToInverseMatrix();
            // The angular part sits in the skew entries [2,1], [0,2], [1,0], the linear part in
            // the last column.
            Near(r[0], conj[2, 1], 1e-5f); Near(r[1], conj[0, 2], 1e-5f); Near(r[2], conj[1, 0], 1e-5f);
            Near(r[3], conj[0, 3], 1e-5f); Near(r[4], conj[1, 3], 1e-5f); Near(r[5], conj[2, 3], 1e-5f);

            // A joint moved by t must carry the same screw as the adjoint.
            var j = new RobotJoint(s.Unit_Omg_rad_s, new Vec3f(0, 0, 0), s.Unit_Vel_m_s).GetTransformed(t);
            Near(new Vec3f(r[0], r[1], r[2]), j.AngularVelocity, 1e-5f);
            Near(new Vec3f(r[3], r[4], r[5]), j.LinearVelocity, 1e-5f);
        }

        // mass, centre of mass and inertia of a body.
        [Fact]
        public void MassProperty_GivesInertiaMatrixAndCentre()
        {
            // The centre of mass frame: offset (0.1,0,0.25), turned 90 deg about Z.
            var com = RigidTransform.Translate(new Vec3f(0.1f, 0, 0.25f)) * new Euler_ZYX_deg(90, 0, 0).RigidTF;
            var mp = new MassProperty(2.5, 0.01, 0.02, 0.03, com);
            var m = mp.GetInertiaMatrix();
            // The three inertias come back exactly on the diagonal, with the mass at [3,3].
            Assert.Equal(new double[] { 0.01, 0.02, 0.03, 2.5 }, new[] { m[0, 0], m[1, 1], m[2, 2], m[3, 3] });
            Assert.Equal(0.0, m[0, 1]);
            var s = mp.ToString();
            // The rotation is printed as RPY in degrees and the offset in metres.
            Assert.Contains("RPY(The parent link frame to the center of mass frame) 90,0,0deg", s);
            Assert.Contains("XYZ 0.1,0,0.25m", s);
        }
    }
}
