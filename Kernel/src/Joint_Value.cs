/*
 * Abstract base for one joint's value, kept in meters or radians. Its +, - and scalar * operators
 * work on a GetCopy of the left operand, so neither input changes. Interpolation and differences
 * throw here and must come from subclasses.
 */
using MyMath;
using System;

namespace MyCore
{
	public abstract class Joint_Value
	{
		public Joint_Value(double value_m_rad)
		{
			this.value_m_rad = value_m_rad;
		}
		private double value_m_rad;

		public virtual Joint_Value GetInterpolateJoint(Joint_Value prejoint, double localpercent)
		{
			// Reached when a subclass does not override this, including when JointValueGroup
			// interpolates a joint type that lacks its own version.
			throw new ArithmeticException("joint_value type can't match while interpolating");
		}

		public virtual double GetDifference(Joint_Value prejoint)
		{
			throw new ArithmeticException("joint_value type can't match while comparing");
		}

		/// <summary>
		/// you can run automatic unit conversion here.
		/// </summary>
		/// <param name="value_deg_mm">value in deg or mm</param>
		public abstract void SetValue(double value_deg_mm);
		public abstract Joint_Value GetCopy();
		public virtual double Value_m_rad
		{
			get
			{
				return value_m_rad;
			}
			set
			{
				value_m_rad = value;
			}
		}

		public abstract double Value_mm_deg
		{
			get;
		}
		double deltaval = 0.01f;
		/// <summary>
		/// These protected virtual hooks let subclasses change how the operators combine values;
		/// the base versions act on Value_m_rad only.
		/// </summary>
		protected virtual void Scale(float s)
		{
			Value_m_rad *= s;
		}
		protected virtual void Add(Joint_Value jv)
		{
			Value_m_rad += jv.Value_m_rad;
		}
		protected virtual void Minus(Joint_Value jv)
		{
			Value_m_rad -= jv.Value_m_rad;
		}

		public static Joint_Value operator *(float s, Joint_Value jointValue)
		{
			Joint_Value jv = jointValue.GetCopy();
			jv.Scale(s);
			return jv;
		}

		public static Joint_Value operator +(Joint_Value jv1, Joint_Value jv2)
		{
			Joint_Value jv = jv1.GetCopy();
			jv.Add(jv2);
			return jv;
		}
		public static Joint_Value operator -(Joint_Value jv1, Joint_Value jv2)
		{
			Joint_Value jv = jv1.GetCopy();
			jv.Minus(jv2);
			return jv;
		}

	}
}
