/*
 * Extends the arm base with what a six-joint arm must supply: several numeric inverse-kinematics
 * overloads, body and space Jacobians, preview drawing and an angle-limit check. The same per-link
 * transforms m1 to m6 (Mgeo1 to Mgeo6 in the space Jacobian), together with xx and Tsb and its
 * inverse where taken, are passed by ref through the solvers, Jacobians and preview setup. Callers
 * therefore keep one set of transforms and hand it to each. S1 to S6 and Geo0 to Geo6 give indexed
 * access to the joint and link-group lists, with fallbacks.
 */
using EltaFen;
using Grasshopper.Kernel;
using MyCore;
using MyMath;
using Rhino.Geometry;
using System.Collections.Generic;

namespace EltaFen
{
	public abstract class Arm6D : Arm
	{
		/// <summary>
		/// The V3 overloads return their angles through a JointValueGroup by ref, while V2 and the
		/// first solver use Ang6AD. All share the defaults eomg 0.01, ev 1.5 and maxiter 10.
		/// </summary>
		public abstract void NumIKSolverV3(ref Plane Tcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform Tsb, ref Transform Tsbi, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		public abstract void NumIKSolverV3(ref Transform TfTcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform Tsb, ref Transform TsbInv, ref JointValueGroup CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		public abstract Matrix GetRobot6DJacobianBody(double t1r, double t2r, double t3r, double t4r, double t5r, double t6r, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform tsb, ref Transform tsbInv);

		public abstract Matrix GetRobot6DJacobianSpace(double t1r, double t2r, double t3r, double t4r, double t5r, double t6r, ref Transform xx, ref Transform Mgeo1, ref Transform Mgeo2, ref Transform Mgeo3, ref Transform Mgeo4, ref Transform Mgeo5, ref Transform Mgeo6, ref Transform tsb);

		public abstract void PreviewRobot(IGH_PreviewArgs args);

		public abstract void SetRobotMeshListForPreview(ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform tsb);

		/// <summary>
		/// Turns a plain list of joint values into the JointValueGroup type that the V3 solvers
		/// take by ref.
		/// </summary>
		public abstract JointValueGroup GetJointValueGroup(List<double> jointValueList);

		public abstract void NumIKSolverV2(ref Transform TfTcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform Tsb, ref Transform TsbInv, ref Ang6AD CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		public abstract void NumIKSolverV2(ref Plane Tcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform Tsb, ref Transform Tsbi, ref Ang6AD CurtAng, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		/// <summary>
		/// Unlike the other solvers, this one also takes a Matrix theta by ref alongside the
		/// angles.
		/// </summary>
		public abstract void NumIKSolver(ref Transform Ttcp, ref Transform xx, ref Transform m1, ref Transform m2, ref Transform m3, ref Transform m4, ref Transform m5, ref Transform m6, ref Transform Tsb, ref Transform Tsbi, ref Ang6AD CurtAng, ref Matrix theta, float eomg = 0.01f, float ev = 1.5f, int maxiter = 10);

		public abstract string CheckAngleLimit(Ang6AD ang6AD);

		public virtual RobotJoint S1
		{
			get
			{
				// A null list yields a fresh RobotJoint. A list with fewer than six entries makes
				// the List indexer throw ArgumentOutOfRangeException for the missing index.
				return (Joints_space_m_rad == null) ? new RobotJoint() : Joints_space_m_rad[0];
			}
		}

		public virtual RobotJoint S2
		{
			get
			{
				return (Joints_space_m_rad == null) ? new RobotJoint() : Joints_space_m_rad[1];
			}
		}

		public virtual RobotJoint S3
		{
			get
			{
				return (Joints_space_m_rad == null) ? new RobotJoint() : Joints_space_m_rad[2];
			}
		}

		public virtual RobotJoint S4
		{
			get
			{
				return (Joints_space_m_rad == null) ? new RobotJoint() : Joints_space_m_rad[3];
			}
		}

		public virtual RobotJoint S5
		{
			get
			{
				return (Joints_space_m_rad == null) ? new RobotJoint() : Joints_space_m_rad[4];
			}
		}

		public virtual RobotJoint S6
		{
			get
			{
				return (Joints_space_m_rad == null) ? new RobotJoint() : Joints_space_m_rad[5];
			}
		}

		public virtual LinkGroup Geo0
		{
			get
			{
				// All seven Geo properties share this check. With only six groups, even Geo0
				// returns a new empty LinkGroup instead of LinkGroupList[0].
				return (LinkGroupList != null && LinkGroupList.Count >= 7) ? LinkGroupList[0] : new LinkGroup();
			}
		}

		public virtual LinkGroup Geo1
		{
			get
			{
				return (LinkGroupList != null && LinkGroupList.Count >= 7) ? LinkGroupList[1] : new LinkGroup();
			}
		}

		public virtual LinkGroup Geo2
		{
			get
			{
				return (LinkGroupList != null && LinkGroupList.Count >= 7) ? LinkGroupList[2] : new LinkGroup();
			}
		}

		public virtual LinkGroup Geo3
		{
			get
			{
				return (LinkGroupList != null && LinkGroupList.Count >= 7) ? LinkGroupList[3] : new LinkGroup();
			}
		}

		public virtual LinkGroup Geo4
		{
			get
			{
				return (LinkGroupList != null && LinkGroupList.Count >= 7) ? LinkGroupList[4] : new LinkGroup();
			}
		}

		public virtual LinkGroup Geo5
		{
			get
			{
				return (LinkGroupList != null && LinkGroupList.Count >= 7) ? LinkGroupList[5] : new LinkGroup();
			}
		}

		public virtual LinkGroup Geo6
		{
			get
			{
				return (LinkGroupList != null && LinkGroupList.Count >= 7) ? LinkGroupList[6] : new LinkGroup();
			}
		}

		protected Arm6D()
		{
		}
	}
}
