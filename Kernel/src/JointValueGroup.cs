/*
 * Treats an ordered list of joint values as one vector, with element-wise interpolation, addition,
 * subtraction, scaling and deep copies. It also shifts joints by whole turns toward a reference
 * and measures the largest change between two groups. Binary methods index both groups in
 * parallel, so they need the same length and matching joint types at each position.
 */
using MyMath;
using System;
using System.Collections.Generic;

namespace MyCore
{
	public class JointValueGroup
	{
		List<Joint_Value> jointValueList;
		public List<Joint_Value> JointValueList { get => jointValueList; set => jointValueList = value; }

		public JointValueGroup GetInterpolateJointGroup(JointValueGroup prevjointgroup, double localpercent)
		{
			List<Joint_Value> intpj = new List<Joint_Value>();
			for(int i = 0; i < prevjointgroup.Count; i++)
			{
				// Dispatches to each previous joint's GetInterpolateJoint; the Joint_Value base
				// version throws, so every joint type used here must override it.
				intpj.Add(prevjointgroup.jointValueList[i].GetInterpolateJoint(this.jointValueList[i], localpercent));
			}
			return new JointValueGroup(intpj);

		}

		public JointValueGroup(List<Joint_Value> jvList)
		{
			this.JointValueList = jvList;
		}

		/// <summary>
		/// For example, value 0.1 against reference 12.7: the gap 12.6 is 2.005 turns, floored to
		/// 2, so 0.1 + 4π ≈ 12.666 replaces the value if 0.034 is below JointEquivalenceDelta;
		/// otherwise the value minus two turns is tried.
		/// </summary>
		public void SetAngValueToNearRef(JointValueGroup ref_jointvalues)
		{
			for(int i = 0; i < jointValueList.Count; i++)
			{
				double turnCount = GetTurnCount(this.jointValueList[i].Value_m_rad, ref_jointvalues[i].Value_m_rad);

				if(Math.Abs(ref_jointvalues[i].Value_m_rad - (this.jointValueList[i].Value_m_rad + turnCount * (MyMath.GlobalMath.π * 2.0))) < GlobalParam.JointEquivalenceDelta)
				{
					// The slot gets a modified copy instead of the joint object being changed in
					// place.
					Joint_Value jv = this.jointValueList[i].GetCopy();
					jv.Value_m_rad = (this.jointValueList[i].Value_m_rad + turnCount * (MyMath.GlobalMath.π * 2.0));
					jointValueList[i] = jv;

				}
				else if(Math.Abs(ref_jointvalues[i].Value_m_rad - (this.jointValueList[i].Value_m_rad - turnCount * (MyMath.GlobalMath.π * 2.0))) < GlobalParam.JointEquivalenceDelta)
				{
					Joint_Value jv = this.jointValueList[i].GetCopy();
					jv.Value_m_rad = (this.jointValueList[i].Value_m_rad - turnCount * (MyMath.GlobalMath.π * 2.0));
					jointValueList[i] = jv;

				}

			}
		}
		private double GetTurnCount(double angle, double refAngle)
		{
			// Whole turns between the two angles, rounded down and never negative; the caller
			// tries both signs.
			return Math.Floor(Math.Abs(angle - refAngle) / 2.0 / GlobalMath.π);
		}

		public double GetRotMaxDifference_rad(JointValueGroup prevjtg)
		{
			double max_diff = 0;
			// The last joint is left out here; GetLineMaxDifference measures only that one.
			for (int i = 0;i < this.Count - 1;i++)
			{
				double diff = Math.Abs(prevjtg[i].GetDifference(this[i]));
				if (max_diff <= diff)
				{
					max_diff = diff;
				}
			}
			return max_diff;
		}
		public double GetLineMaxDifference(JointValueGroup prevjtg)
		{
			return Math.Abs(prevjtg[Count - 1].Value_m_rad - this[Count - 1].Value_m_rad);
		}

		public int Count => jointValueList.Count;
		public Joint_Value this[int i] => jointValueList[i];


		public override string ToString()
		{
			// An empty group returns null rather than an empty string.
			string ss = null;
			for (int i = 0; i < Count; i++)
			{
				ss += jointValueList[i].Value_m_rad + "        ";
			}
			return ss;
		}

		public JointValueGroup GetCopy()
		{
			List<Joint_Value> jvl = new List<Joint_Value>();
			for (int i = 0; i < Count; i++)
			{
				jvl.Add(this[i].GetCopy());
			}
			return new JointValueGroup(jvl);
		}
		public static JointValueGroup operator *(float s, JointValueGroup jvg)
		{
			List<Joint_Value> jvl = new List<Joint_Value>();
			for (int i = 0; i < jvg.Count; i++)
			{
				jvl.Add(s * jvg[i]);
			}
			return new JointValueGroup(jvl);
		}
		public static JointValueGroup operator +(JointValueGroup jvg1, JointValueGroup jvg2)
		{
			// Starts from a copy of jvg2 and loops over jvg1's count, so jvg2 must be at least as
			// long.
			JointValueGroup jvg = jvg2.GetCopy();
			for (int i = 0;i < jvg1.Count;i++)
			{
				jvg.jointValueList[i] += jvg1[i];
			}
			return jvg;
		}
		public static JointValueGroup operator -(JointValueGroup jvg1, JointValueGroup jvg2)
		{
			JointValueGroup jvg = jvg1.GetCopy();
			for (int i = 0;i < jvg1.Count;i++)
			{
				jvg.jointValueList[i] -= jvg2[i];
			}
			return jvg;
		}
		public static explicit operator Ang(JointValueGroup jvg)
		{
			throw new Exception("convert to specific Ang object.");
		}

	}
}
