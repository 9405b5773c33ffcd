/*
 * Abstract base that stores a robot arm's model state: the joint list, mass data, link groups,
 * tool, root plane, preview meshes and a Transform. It only holds these values. Derived classes
 * fill the joint and mass lists through protected setters and supply GetBoundingBox.
 */
using EltaFen;
using MathCommon;
using MyCore;
using MyMath;
using Rhino.Geometry;
using System.Collections.Generic;

namespace EltaFen
{
	public abstract class Arm
	{
		/// <summary>
		/// A public field with no accessor, so any caller can replace or edit the list directly.
		/// </summary>
		public List<double> Default_Initial_Joint_Values_deg_mm;

		private Transform zero2FlangeTF;

		private List<RobotJoint> joints;

		private List<Matrix> massCenterList;

		private List<Matrix> gMassList;

		private List<LinkGroup> linkGroupList;

		private EndEffector tool;

		private Plane root;

		private List<SingleLink> robotMeshForPreview;

		public virtual Transform Zero2Flange_When_Joints_equal_zero_TF_m
		{
			get
			{
				return this.zero2FlangeTF;
			}
			set
			{
				this.zero2FlangeTF = value;
			}
		}

		public virtual List<RobotJoint> Joints_space_m_rad
		{
			get
			{
				return this.joints;
			}
			protected set
			{
				this.joints = value;
			}
		}

		public virtual List<Matrix> MassCenterList_m
		{
			get
			{
				return this.massCenterList;
			}
			protected set
			{
				this.massCenterList = value;
			}
		}

		public virtual List<Matrix> GMassList_kg_m
		{
			get
			{
				return this.gMassList;
			}
			protected set
			{
				this.gMassList = value;
			}
		}

		public virtual List<LinkGroup> LinkGroupList
		{
			get
			{
				return this.linkGroupList;
			}
			set
			{
				this.linkGroupList = value;
			}
		}

		public virtual EndEffector Tool
		{
			get
			{
				return this.tool;
			}
			set
			{
				this.tool = value;
			}
		}

		public virtual Plane Root_m
		{
			get
			{
				return this.root;
			}
			set
			{
				this.root = value;
			}
		}

		public List<SingleLink> RobotMeshForPreview
		{
			get
			{
				return this.robotMeshForPreview;
			}
			set
			{
				this.robotMeshForPreview = value;
			}
		}

		/// <summary>
		/// Each concrete arm supplies its own bounds; nothing here computes one.
		/// </summary>
		public abstract BoundingBox GetBoundingBox();

		protected Arm()
		{
		}
	}
}
