/*
 * Kinematic model of a six-joint arm in modified DH form. Forward kinematics chains per-joint
 * matrices into joint frames. Closed-form inverse kinematics yields up to eight solutions indexed
 * by shoulder + 2·elbow + 4·wrist; each is checked by forward kinematics and reduced by
 * GetMinimumAngs to a variant within the joint limits, with null for unreachable slots. Frames and
 * rigid transforms become 4×4 double matrices for the math and back, and the tool and flange
 * offsets convert between TCP, wrist and flange frames.
 */
using MyMath;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyCore
{
	public class PureRobot
	{
		public float LinkLength0 = 0, alpha0 = 0;
		public float LinkOffset1 = 0f, LinkLength1 = 0, alpha1 = -GlobalMath.π / 2;
		public float LinkOffset2 = 0, LinkLength2 = 0.37f, alpha2 = 0;
		public float LinkOffset3 = 0, LinkLength3 = 0, alpha3 = GlobalMath.π / 2;
		public float LinkOffset4 = 0.3f, LinkLength4 = 0, alpha4 = -GlobalMath.π / 2;
		public float LinkOffset5 = 0, LinkLength5 = 0, alpha5 = GlobalMath.π / 2;
		/// <summary>
		/// flange feeds only WristToFlangeTFRigid; the A6-to-flange offset reuses LinkOffset6.
		/// </summary>
		public float LinkOffset6 = 0.09f, flange = 0.05f;

		public RigidTransform WristToFlangeTFRigid
		{
			get { return new RigidTransform(Quat.Identity, new Vec3f(0, 0, flange)); }
		}
		public RigidTransform A6ToFlangeTFRigid
		{
			get { return new RigidTransform(Quat.Identity, Vec3f.ZAxis() * LinkOffset6); }
		}
		public Frame ToolFrame = new Frame();

		public RigidTransform FlangeInverse
		{
			get { return A6ToFlangeTFRigid.GetInverse(); }
		}

		// ---- kinematics: modified DH, T(i-1,i) = RotX(alpha(i-1)) TransX(LinkLength(i-1)) RotZ(theta(i)) TransZ(LinkOffset(i)).
		// "wrist" is joint frame 6; the tool is given in it. Pose id = shoulder + 2 elbow + 4 wrist (0..7).
		// The solver needs the usual 6R arm: alpha1, alpha3, alpha4, alpha5 = ±90°, alpha2 = 0, LinkLength4 = LinkLength5 = LinkOffset5 = 0.

		public RobotPoseType TargetRobotPoseType = new RobotPoseType();

		public RigidTransform WristToTCPTF => ToolFrame.GetTFRigid();

		public RigidTransform TCPToWristTF => WristToTCPTF.GetInverse();

		public DHParamerterSet[] ComputeDHParameters(Angle6Radian ang)
		{
			// Entry i pairs the a and alpha of link i with the d and theta of joint i+1, as
			// modified DH needs.
			float[] a = { LinkLength0, LinkLength1, LinkLength2, LinkLength3, LinkLength4, LinkLength5 };
			float[] al = { alpha0, alpha1, alpha2, alpha3, alpha4, alpha5 };
			float[] d = { LinkOffset1, LinkOffset2, LinkOffset3, LinkOffset4, LinkOffset5, LinkOffset6 };
			DHParamerterSet[] res = new DHParamerterSet[6];
			for (int i = 0; i < 6; i++)
				res[i] = new DHParamerterSet(a[i], al[i], d[i], ang.Values[i]);
			return res;
		}

		/// <summary>joint frames 1..6 in the robot's base</summary>
		public Frame[] ComputeJointFrames(DHParamerterSet[] dps)
		{
			// Starts from identity, so res[i] is the accumulated base-to-joint transform of joint
			// i+1.
			double[,] t = Trans(0, 0, 0);
			Frame[] res = new Frame[6];
			for (int i = 0; i < 6; i++)
			{
				t = Mul(t, dps[i].Matrix);
				res[i] = ToFrame(t);
			}
			return res;
		}

		internal Frame GetA6Frame(Angle6Radian ang)
		{
			// Joint frame 6 already includes LinkOffset6; stepping back along its Z gives the
			// frame before that offset.
			return ToFrame(Mul(ToMatrix(ComputeJointFrames(ComputeDHParameters(ang))[5]), Trans(0, 0, -LinkOffset6)));
		}

		public int CalcPoseConfig(Angle6Radian ang)
		{
			// Repeats the SolveIK branch tests: the sign of ux for shoulder, θ3 against phi for
			// elbow, and the sign of sin θ5 for wrist. For example, shoulder 1, elbow 0 and wrist
			// 1 give id 5.
			double t2 = ang.Values[1], t3 = ang.Values[2];
			double s3 = Math.Sin(alpha3), d4 = LinkOffset4, a3 = LinkLength3;
			double vx = LinkLength2 + a3 * Math.Cos(t3) + s3 * d4 * Math.Sin(t3), vy = a3 * Math.Sin(t3) - s3 * d4 * Math.Cos(t3);
			double ux = LinkLength1 + Math.Cos(t2) * vx - Math.Sin(t2) * vy;
			int shoulder = ux < 0 ? 1 : 0;
			int elbow = Math.IEEERemainder(t3 - Math.Atan2(s3 * d4, a3), 2 * Math.PI) < 0 ? 1 : 0;
			int wrist = Math.Sin(ang.Values[4]) < 0 ? 1 : 0;
			return shoulder + 2 * elbow + 4 * wrist;
		}

		public BasicRobotPoseType[] GetBasicRobotPoseTypes()
		{
			BasicRobotPoseType[] res = new BasicRobotPoseType[8];
			for (int i = 0; i < 8; i++)
				res[i] = new BasicRobotPoseType(i);
			return res;
		}

		/// <summary>joint angles for wrist frame M (in the robot's base) in pose id poseid, inside the joint limits</summary>
		public Angle6Radian GetIKFromTF(RigidTransform M, int poseid)
		{
			// Pose ids outside 0..7 throw on the index; an unsolvable id gets the clearer
			// ArgumentException.
			Angle6Radian ang = GetIKSolutions(M.GetFrame(), null)[poseid];
			if (ang == null)
				throw new ArgumentException("pose id " + poseid + ": the target is out of the robot's reach or beyond its joint limits");
			return ang;
		}

		/// <summary>angles for a TCP with this robot's tool, in the first pose id that solves it</summary>
		public Angle6Radian GetAngleRadFromTCP(Frame realtcp, Frame realroot)
		{
			// Wrist in the base = root⁻¹ · TCP · tool⁻¹; ids are tried in order 0..7.
			double[,] w = Mul(Mul(Inverse(ToMatrix(realroot)), ToMatrix(realtcp)), Inverse(ToMatrix(ToolFrame)));
			Angle6Radian ang = GetIKSolutions(ToFrame(w), null).FirstOrDefault(x => x != null);
			if (ang == null)
				throw new ArgumentException("the TCP is out of the robot's reach or beyond its joint limits");
			return ang;
		}

		/// <summary>
		/// solves wrist (world) with inverse root rootinv in pose id poseid; res gets the solution nearest prev (plus eps) inside the limits
		/// </summary>
		public bool MOT_SLVDIR_Elmo(Frame wrist, Frame rootinv, int poseid, Angle6Radian prev, Ang6EC eps, ref Angle6Radian res)
		{
			double[] s = SolveIK(Mul(ToMatrix(rootinv), ToMatrix(wrist)))[poseid];
			if (s == null)
				return false;
			double[] e = { eps.Ax1, eps.Ax2, eps.Ax3, eps.Ax4, eps.Ax5, eps.Ax6 };
			// eps is added per joint before the limit reduction, and candidates are sorted by
			// Ang6ARadLengthComparer(prev); res is left unchanged whenever false is returned.
			Angle6Radian ang = new Angle6Radian(s.Select((x, i) => (float)(x + e[i])).ToArray()) { Robot = this };
			List<Angle6Radian> cands = ang.GetMinimumAngs(TargetRobotPoseType.AMinLimitShouldSatisfy);
			if (cands.Count == 0)
				return false;
			cands.Sort(new Angle6Radian.Ang6ARadLengthComparer(prev));
			res = cands[0];
			return true;
		}

		/// <summary>turn of the frame about Z [deg], nearest to prevZ</summary>
		public float GetTurnZ(Frame frame, float prevZ)
		{
			// Heading of the frame's X axis in the XY plane; for example, X axis (0, 1, 0) gives
			// 90 before matching prevZ.
			return CMD_Common.GetNearestAngle((float)(Math.Atan2(frame.XAxis.Y, frame.XAxis.X) * 180 / Math.PI), prevZ);
		}

		/// <summary>solutions by pose id for frame * after (the wrist in the base); null where out of reach or beyond the limits</summary>
		internal Angle6Radian[] GetIKSolutions(Frame frame, RigidTransform? after)
		{
			double[,] t = ToMatrix(frame);
			if (after.HasValue)
				t = Mul(t, ToMatrix(after.Value));
			// FirstOrDefault leaves a slot null when no limit-satisfying variant exists.
			return SolveIK(t).Select(s => s == null ? null : new Angle6Radian(s.Select(x => (float)x).ToArray()) { Robot = this }.GetMinimumAngs(TargetRobotPoseType.AMinLimitShouldSatisfy).FirstOrDefault()).ToArray();
		}

		private double[][] SolveIK(double[,] t6)
		{
			double[][] sols = new double[8][];
			// Removes the fixed base link so the remaining chain starts at joint 1.
			double[,] q = Mul(Inverse(Mul(RotX(alpha0), Trans(LinkLength0, 0, 0))), t6);
			// Wrist centre: the target origin minus LinkOffset6 along its Z column, which joints
			// 4–6 cannot move.
			double wx = q[0, 3] - LinkOffset6 * q[0, 2], wy = q[1, 3] - LinkOffset6 * q[1, 2], wz = q[2, 3] - LinkOffset6 * q[2, 2];
			double s1 = Math.Sin(alpha1), s3 = Math.Sin(alpha3), s4 = Math.Sin(alpha4), s5 = Math.Sin(alpha5);
			double a2 = LinkLength2, a3 = LinkLength3, d4 = LinkOffset4;
			double uy = -s1 * (LinkOffset2 + LinkOffset3);
			// Negative r2 means the wrist centre lies inside the lateral offset circle, so no
			// shoulder branch runs and all eight slots stay null.
			double r2 = wx * wx + wy * wy - uy * uy;
			double rho = Math.Sqrt(a3 * a3 + d4 * d4), phi = Math.Atan2(s3 * d4, a3);
			for (int shoulder = 0; shoulder < 2 && r2 >= 0; shoulder++)
			{
				double ux = (shoulder == 0 ? 1 : -1) * Math.Sqrt(r2);
				double t1 = Math.Atan2(wy, wx) - Math.Atan2(uy, ux);
				double R = ux - LinkLength1, Z = s1 * (wz - LinkOffset1);
				// Law of cosines in the arm plane. With the defaults, rho = 0.3 and phi = π/2. A
				// reach of 0.5 gives k ≈ 0.031 and θ3 = π/2 ± 1.467, while beyond 0.67 |k| exceeds
				// rho and both elbows are skipped.
				double k = (R * R + Z * Z - a2 * a2 - a3 * a3 - d4 * d4) / (2 * a2);
				if (Math.Abs(k) > rho)
					continue;
				for (int elbow = 0; elbow < 2; elbow++)
				{
					double t3 = phi + (elbow == 0 ? 1 : -1) * Math.Acos(k / rho);
					double vx = a2 + a3 * Math.Cos(t3) + s3 * d4 * Math.Sin(t3), vy = a3 * Math.Sin(t3) - s3 * d4 * Math.Cos(t3);
					double t2 = Math.Atan2(Z, R) - Math.Atan2(vy, vx);
					double[] th = { t1, t2, t3, 0, 0, 0 };
					DHParamerterSet[] dps = ComputeDHParameters(new Angle6Radian(th.Select(x => (float)x).ToArray()));
					double[,] t03 = Trans(0, 0, 0);
					for (int i = 0; i < 3; i++)
						t03 = Mul(t03, dps[i].Matrix);
					// Orientation of the target relative to joint frame 3 turned by alpha3; only
					// its rotation entries are read.
					double[,] n = Mul(Transpose(Mul(t03, RotX(alpha3))), t6);
					// cos θ5 comes from n[2,2] and |sin θ5| from the rest of column 2; wrist 0
					// takes the positive sine.
					double c5 = -s4 * s5 * n[2, 2], s5abs = Math.Sqrt(n[0, 2] * n[0, 2] + n[1, 2] * n[1, 2]);
					for (int wrist = 0; wrist < 2; wrist++)
					{
						double sn5 = wrist == 0 ? s5abs : -s5abs;
						th[4] = Math.Atan2(sn5, c5);
						// Wrist singularity: θ4 and θ6 act about the same axis, so θ4 is fixed at
						// 0 and θ6 carries the combined turn.
						if (s5abs < 1e-9)
						{
							double[,] p = Mul(Transpose(Mul(Mul(RotX(alpha4), RotZ(th[4])), RotX(alpha5))), n);
							th[3] = 0;
							th[5] = Math.Atan2(p[1, 0], p[0, 0]);
						}
						else
						{
							th[3] = Math.Atan2(n[1, 2] / (s5 * sn5), n[0, 2] / (s5 * sn5));
							th[5] = Math.Atan2(-s4 * n[2, 1] / sn5, s4 * n[2, 0] / sn5);
						}
						// Angles are wrapped to [−π, π]; IsSolution drops any branch whose forward
						// kinematics miss t6.
						double[] sol = th.Select(x => Math.IEEERemainder(x, 2 * Math.PI)).ToArray();
						if (IsSolution(sol, t6))
							sols[shoulder + 2 * elbow + 4 * wrist] = sol;
					}
				}
			}
			return sols;
		}

		private bool IsSolution(double[] sol, double[,] t6)
		{
			double[,] f = ToMatrix(ComputeJointFrames(ComputeDHParameters(new Angle6Radian(sol.Select(x => (float)x).ToArray())))[5]);
			// Rotation entries allow 1e-3 and positions 10 × size; with the defaults, size = 1e-4
			// × 1.76, so positions allow 0.00176.
			double size = 1e-4 * (1 + Math.Abs(LinkLength1) + Math.Abs(LinkLength2) + Math.Abs(LinkLength3) + Math.Abs(LinkOffset1) + Math.Abs(LinkOffset4) + Math.Abs(LinkOffset6));
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 4; j++)
					if (Math.Abs(f[i, j] - t6[i, j]) > (j == 3 ? size * 10 : 1e-3))
						return false;
			return true;
		}

		internal static double[,] RotX(double a)
		{
			double c = Math.Cos(a), s = Math.Sin(a);
			return new double[,] { { 1, 0, 0, 0 }, { 0, c, -s, 0 }, { 0, s, c, 0 }, { 0, 0, 0, 1 } };
		}

		internal static double[,] RotZ(double a)
		{
			double c = Math.Cos(a), s = Math.Sin(a);
			return new double[,] { { c, -s, 0, 0 }, { s, c, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
		}

		internal static double[,] Trans(double x, double y, double z)
		{
			return new double[,] { { 1, 0, 0, x }, { 0, 1, 0, y }, { 0, 0, 1, z }, { 0, 0, 0, 1 } };
		}

		internal static double[,] Mul(double[,] a, double[,] b)
		{
			double[,] r = new double[4, 4];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					for (int k = 0; k < 4; k++)
						r[i, j] += a[i, k] * b[k, j];
			return r;
		}

		private static double[,] Transpose(double[,] a)
		{
			double[,] r = new double[4, 4];
			// Only the 3×3 rotation is transposed; the translation is cleared, leaving a pure
			// rotation.
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					r[i, j] = a[j, i];
			r[3, 3] = 1;
			return r;
		}

		private static double[,] Inverse(double[,] a)
		{
			// Rigid inverse: the transposed rotation with translation −Rᵀp, valid only when the
			// rotation block is orthonormal.
			double[,] r = Transpose(a);
			for (int i = 0; i < 3; i++)
				r[i, 3] = -(r[i, 0] * a[0, 3] + r[i, 1] * a[1, 3] + r[i, 2] * a[2, 3]);
			return r;
		}

		private static double[,] ToMatrix(Frame f)
		{
			// The columns are the X, Y and Z axes, and the last column is the origin.
			return new double[,] { { f.XAxis.X, f.YAxis.X, f.ZAxis.X, f.Origin.X }, { f.XAxis.Y, f.YAxis.Y, f.ZAxis.Y, f.Origin.Y }, { f.XAxis.Z, f.YAxis.Z, f.ZAxis.Z, f.Origin.Z }, { 0, 0, 0, 1 } };
		}

		private static double[,] ToMatrix(RigidTransform m)
		{
			double[,] r = new double[4, 4];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					r[i, j] = m[i, j];
			return r;
		}

		private static Frame ToFrame(double[,] t)
		{
			// Passes the origin column and the first two axis columns; the third column is not
			// passed.
			return new Frame(new Vec3f(t[0, 3], t[1, 3], t[2, 3]), new Vec3f(t[0, 0], t[1, 0], t[2, 0]), new Vec3f(t[0, 1], t[1, 1], t[2, 1]));
		}
	}
}
