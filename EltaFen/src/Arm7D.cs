/*
 * Declares the abstract contract for a seven-joint arm derived from Arm. It covers body- and
 * space-frame Jacobians from seven float joint values, numerical inverse kinematics in two
 * variants that each accept either a Plane or a Transform target, setup and drawing of preview
 * meshes, an angle-limit check and a factory for joint value groups. Every member is abstract, so
 * concrete arms supply all behaviour. The ref Transform parameters avoid copying the structs and
 * can be written by implementations.
 */
using Grasshopper.Kernel;
using MyCore;
using Rhino.Geometry;
using System.Collections.Generic;

namespace EltaFen
{
	/// <summary>
	/// A 7-axis arm: the shape of Arm6D with a seventh joint.
	/// </summary>
	public abstract class Arm7D : Arm
	{
		/// <summary>
		/// Takes seven joint values and seven per-joint transforms plus base transforms, all by
		/// reference.
		/// </summary>
		public abstract Matrix GetRobot7DJacobianBody(float t1r, float t2r, float t3r, float t4r, float t5r, float t6r, float t7r, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform tsb, ref Transform tsbi);

		public abstract Matrix GetRobot7DJacobianSpace(float t1, float t2, float t3, float t4, float t5, float t6, float t7, ref Transform xx, ref Transform Mgeo1, ref Transform Mgeo2, ref Transform Mgeo3, ref Transform Mgeo4, ref Transform Mgeo5, ref Transform Mgeo6, ref Transform Mgeo7, ref Transform tsb);

		/// <summary>
		/// The trailing parameters default to eomg 0.01, ev 1.5 and maxiter 10, so callers may omit
		/// them; the V3 overloads update a JointValueGroup, the V2 ones an Ang7AD, both passed by
		/// reference.
		/// </summary>
		public abstract void NumIKSolverV3(ref Plane Tcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform Tsb, ref Transform Tsbi, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		public abstract void NumIKSolverV3(ref Transform TfTcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		public abstract void NumIKSolverV2(ref Transform Tftcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform Tsb, ref Transform Tsbi, ref Ang7AD CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		public abstract void NumIKSolverV2(ref Plane Tcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform Tsb, ref Transform Tsbi, ref Ang7AD CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		public abstract void PreviewRobot(IGH_PreviewArgs args);

		public abstract void SetRobotMeshListForPreview(ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform m7, ref Transform tsb);

		public abstract string CheckAngleLimit(Ang7AD ang7AD);

		public abstract JointValueGroup GetJointValueGroup(List<double> jointValueList);

		/// <summary>
		/// Protected, so only derived arm classes can construct it.
		/// </summary>
		protected Arm7D()
		{
		}
	}
}
