/*
 * Linear joint value kept in meters in the base slot, with millimeter accessors converting through
 * GlobalParam.mm2m and m2mm.
 */
using MyMath;

namespace MyCore
{
	public partial class MoveJoint_Value : Joint_Value
	{
		public MoveJoint_Value(double value_m) : base(value_m)
		{
		}

		public override void SetValue(double value_mm)
		{
			// Input is millimeters; for example, 250 is stored as 250 × mm2m.
			this.Value_m = value_mm* GlobalParam.mm2m;
			return;
		}
		public override double Value_mm_deg => Value_m * GlobalParam.m2mm;
		public virtual double Value_m
		{
			get
			{
				return Value_m_rad;
			}
			set
			{
				Value_m_rad = value;
			}
		}
		public virtual double Value_mm
		{
			get
			{
				return Value_mm_deg;
			}
			set
			{
				SetValue(value);
			}
		}

		public override string ToString()
		{
			// Exact type check, so subclasses use the default object text instead.
			if(this.GetType() == typeof(MoveJoint_Value))
				return "insert value:" + this.Value_m;
			return base.ToString();
		}

		public override Joint_Value GetCopy()
		{
			return new MoveJoint_Value(this.Value_m_rad);
		}
	}
}
