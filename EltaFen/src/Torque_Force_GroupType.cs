/*
 * Wraps a Torque_Force_Group as a Grasshopper value that always reports itself valid. It stores
 * nothing when the document is written or read, though both calls report success.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using MyCore;
using MyMath;

namespace EltaFen
{
    public class Torque_Force_GroupType : GH_Goo<Torque_Force_Group>
    {
        public Torque_Force_GroupType() : base() { }

        public Torque_Force_GroupType(Torque_Force_Group tfg) : base(tfg) { }

        public Torque_Force_GroupType(Torque_Force_GroupType tfgType) : base(tfgType) { }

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
                return "Torque_Force_Group";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return string.Format("Torque_Force_Group");
            }
        }

        public override IGH_Goo Duplicate()
        {
            return new Torque_Force_GroupType(this);
        }

        public override string ToString()
        {
            if (this.Value == null) return "Null Torque_Force_Group";
            return this.Value.ToString();
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // Succeeds only when the value is of type Q. A null value fails, since the is test is
            // false for null.
            if (!(Value is Q)) return false;
            target = (Q)(object)Value;
            return true;
        }

        public override bool CastFrom(object source)
        {
            // Takes either the group itself or the value inside another wrapper. A null source, an
            // empty wrapper or any other type returns false and keeps the current value.
            Torque_Force_Group tfg = source as Torque_Force_Group ?? (source as Torque_Force_GroupType)?.Value;
            if (tfg == null) return false;
            Value = tfg;
            return true;
        }
    }
}
