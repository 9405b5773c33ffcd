/*
 * Wraps an Ang value so Grasshopper can carry, store and convert it. Write stores a marker under
 * "X" and six angles under angle_0 to angle_5. Read builds a new Ang from those keys unless the
 * marker is zero, which both methods treat as "no value". CastTo and CastFrom move the value
 * between the bare Ang, this wrapper and any type that Ang can be assigned to.
 */
using System;
using System.Text;
using MyCore;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Newtonsoft.Json;

namespace EltaFen
{
    public class AngType : GH_Goo<Ang>
    {
        public AngType()
        {
        }

        public AngType(Ang ang)
        {
            base.Value = ang;
        }

        /// <summary>
        /// Takes the other wrapper's Ang reference, so both wrappers then point at the same Ang
        /// instance.
        /// </summary>
        public AngType(AngType angType)
        {
            base.Value = angType.Value;
        }

        public override Ang Value
        {
            get { return this.m_value; }
            set { this.m_value = value; }
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeName
        {
            get { return "Ang"; }
        }

        public override string TypeDescription
        {
            get { return "Ang type"; }
        }

        /// <summary>
        /// Duplicates through the copy constructor, so the duplicate shares the Ang instance
        /// instead of holding a fresh one. An empty wrapper yields an empty one.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return (this.Value == null) ? new AngType() : new AngType(this);
        }

        public override string ToString()
        {
            return (this.Value == null) ? "Nulll" : this.Value.ToString();
        }

        public override bool Write(GH_IWriter writer)
        {
            // An empty wrapper is written as X = 0 alone, the marker Read treats as nothing
            // stored.
            if (this.Value == null)
            {
                writer.SetDouble("X", 0.0);
                return true;
            }
            // X carries LenOfAng. A non-empty Ang whose LenOfAng is 0 is still written with its
            // angles, but it comes back empty because Read stops at X == 0.
            writer.SetDouble("X", (double)this.m_value.LenOfAng);

            writer.SetDouble("angle_0", this.Value.Ax1);
            writer.SetDouble("angle_1", this.Value.Ax2);
            writer.SetDouble("angle_2", this.Value.Ax3);
            writer.SetDouble("angle_3", this.Value.Ax4);
            writer.SetDouble("angle_4", this.Value.Ax5);
            writer.SetDouble("angle_5", this.Value.Ax6);
            return true;
        }

        public object Deserialize(Type type, GH_IReader reader, string key)
        {
            return JsonConvert.DeserializeObject(reader.GetString(key), type);
        }

        public override bool Read(GH_IReader reader)
        {
            double lenOfAng = reader.GetDouble("X");
            // Returns true and leaves m_value as it was, so reading an empty record into a filled
            // wrapper keeps the old Ang.
            if (lenOfAng == 0.0)
            {
                return true;
            }
            double ax1 = reader.GetDouble("angle_0");
            double ax2 = reader.GetDouble("angle_1");
            double ax3 = reader.GetDouble("angle_2");
            double ax4 = reader.GetDouble("angle_3");
            double ax5 = reader.GetDouble("angle_4");
            double ax6 = reader.GetDouble("angle_5");
            this.m_value = new Ang(ax1, ax2, ax3, ax4, ax5, ax6);
            return true;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            if (this.m_value == null)
            {
                return false;
            }
            // Covers object, Ang and anything else Ang can be assigned to. Other targets fail,
            // except AngType, which gets a new wrapper around the same Ang.
            Type valueType = typeof(Ang);
            Type targetType = typeof(Q);
            if (!targetType.IsAssignableFrom(valueType))
            {
                if (targetType == typeof(AngType))
                {
                    target = (Q)((object)new AngType(this.m_value));
                    return true;
                }
                return false;
            }
            else
            {
                target = (Q)(object)this.m_value;
                return true;
            }
        }

        public override bool CastFrom(object source)
        {
            if (source == null)
            {
                return false;
            }
            if (source is Ang)
            {
                this.m_value = (Ang)source;
                return true;
            }
            if (source is AngType)
            {
                this.m_value = ((AngType)source).Value;
                return true;
            }
            return false;
        }
    }
}
