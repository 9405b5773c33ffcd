using FUMath;
using EltaFen;
using MathCommon;
using MyCore;
using MyMath;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EltaFen
{
	public abstract class Arm
	{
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
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.zero2FlangeTF;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.zero2FlangeTF = value;
			}
		}

		public virtual List<RobotJoint> Joints_space_m_rad
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.joints;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				this.joints = value;
			}
		}

		public virtual List<Matrix> MassCenterList_m
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.massCenterList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				this.massCenterList = value;
			}
		}

		public virtual List<Matrix> GMassList_kg_m
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.gMassList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				this.gMassList = value;
			}
		}

		public virtual List<LinkGroup> LinkGroupList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.linkGroupList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.linkGroupList = value;
			}
		}

		public virtual EndEffector Tool
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.tool;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.tool = value;
			}
		}

		public virtual Plane Root_m
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.root;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.root = value;
			}
		}

		public List<SingleLink> RobotMeshForPreview
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.robotMeshForPreview;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.robotMeshForPreview = value;
			}
		}

		public abstract BoundingBox GetBoundingBox();

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Arm()
		{
		}
	}
}
