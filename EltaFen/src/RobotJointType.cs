/*
 * Wraps a RobotJoint as a Grasshopper value. Its name and description come from the joint's _type
 * character. Casts in accept only RobotJoint instances, and writing or reading the document stores
 * nothing. IsValid is fixed at true, so it never filters anything.
 */
using Grasshopper.Kernel.Types;
using MyMath;

namespace EltaFen
{
    public class RobotJointType : GH_Goo<RobotJoint>
    {
        public RobotJointType() : base() { }

        public RobotJointType(RobotJoint screw) : base(screw) { }

        public RobotJointType(RobotJointType screwType) : base(screwType) { }
        public override RobotJoint Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeName
        {
            get
            {
                // Because IsValid is always true, only _type decides the text: 'R' gives revolute,
                // 'T' prismatic, '0' none, and any other character gives "else joint".
                if (this.IsValid && this.Value._type == ('R'))
                    return "R; Revolute joint";
                else if (this.IsValid && this.Value._type == ('T'))
                    return "T; Prismatic joint";
                else if (this.IsValid && this.Value._type == ('0'))
                    return "0; None joint";
                else
                    return "else joint";
            }
        }

        public override string TypeDescription
        {
            get
            {
                // Gives the same text as TypeName for every _type value.
                if (this.IsValid && this.Value._type == ('R'))
                    return "R; Revolute joint";
                else if (this.IsValid && this.Value._type == ('T'))
                    return "T; Prismatic joint";
                else if (this.IsValid && this.Value._type == ('0'))
                    return "0; None joint";
                else
                    return "else joint";
            }
        }

        public override IGH_Goo Duplicate()
        {
            return new RobotJointType(this);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Both report success without saving or restoring anything, so the joint is not kept when
        /// the document is written and read back.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public override bool CastFrom(object source)
        {
            bool success;
            // A null source, and any type that is neither RobotJoint nor derived from it, fails
            // and leaves the current value unchanged.
            if (source == null)
            {
                success = false;
            }
            else if (typeof(RobotJoint).IsAssignableFrom(source.GetType()))
            {
                this.m_value = (RobotJoint)source;
                success = true;
            }
            else
            {
                success = false;
            }
            return success;
        }
    }
}
