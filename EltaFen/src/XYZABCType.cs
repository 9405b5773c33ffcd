using System;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using MyMath;
using GH_IO.Serialization;
using System.Windows.Forms;

namespace EltaFen
{
    [Serializable]
    public class Pos_XYZ_Euler_ZYX_KUKA
    {
        public double X_mm;
        public double Y_mm;
        public double Z_mm;
        // KUKA A (about Z), B (about Y), C (about X), degrees
        public double A;
        public double B;
        public double C;

        public Pos_XYZ_Euler_ZYX_KUKA(double x, double y, double z, double a_deg, double b_deg, double c_deg)
        {
            this.X_mm=x;
            this.Y_mm=y;
            this.Z_mm=z;
            this.A=a_deg;
            this.B=b_deg;
            this.C=c_deg;
           
        }
        public Pos_XYZ_Euler_ZYX_KUKA()
        {
        }

        // the KUKA pose (mm, ZYX Euler A B C in degrees) of a transform in mm, as Pose_mm_AndId.TargetMatrix_mm reads one
        public static Pos_XYZ_Euler_ZYX_KUKA TransfromToXYZABC_KUKA(Transform m)
        {
            // Rhino gives yaw about Z, pitch about Y and roll about X in radians. These become A,
            // B and C.
            m.GetYawPitchRoll(out double a, out double b, out double c);
            // The translation column is the position. A yaw of 0.5 rad gives A of about 28.648
            // degrees.
            return new Pos_XYZ_Euler_ZYX_KUKA(m.M03, m.M13, m.M23, a * 180.0 / Math.PI, b * 180.0 / Math.PI, c * 180.0 / Math.PI);
        }
        public Pos_XYZ_Euler_ZYX_KUKA(Transform m)
        {
           
        }

        public Pos_XYZ_Euler_ZYX ConvertToMyMathXYZABC()
        {
            return null;
        }
    }

  
    public class XYZABCType : GH_Goo<Pos_XYZ_Euler_ZYX_KUKA>
    {
        



        public XYZABCType() { }


        /// <summary>
        /// The wrapper holds xyzabc itself, not a copy.
        /// </summary>
        public XYZABCType(Pos_XYZ_Euler_ZYX_KUKA xyzabc) { this.m_value = xyzabc; }

        /// <summary>
        /// The pose fields are copied so the duplicate can be changed on its own. A null value
        /// stays null.
        /// </summary>
        public XYZABCType(XYZABCType xYZABCType) { var v = xYZABCType.Value; this.m_value = v == null ? null : new Pos_XYZ_Euler_ZYX_KUKA(v.X_mm, v.Y_mm, v.Z_mm, v.A, v.B, v.C); }



        /// <summary>
        /// Gets or sets the value of the property held by this instance.
        /// </summary>
        public override Pos_XYZ_Euler_ZYX_KUKA Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }



        /// <summary>
        /// Determines whether this instance holds valid (non-nullptr) data.
        /// </summary>
        public override bool IsValid => true;

        /// <summary>
        /// Gets type name of this instance.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "pos";
            }
        }

        /// <summary>
        /// Gets type description of this instance.
        /// </summary>
        public override string TypeDescription
        {
            get
            {
                return TypeName;
            }
        }

        /// <summary>
        /// Duplicates this instance.
        /// </summary>
        /// <returns></returns>
        public override IGH_Goo Duplicate()
        {
            return new XYZABCType(this);
        }

        /// <summary>
        /// Creates a textual representation of this instance.
        /// </summary>
        /// <returns>Text representing the state and value of this instance.</returns>
        public override string ToString()
        {
            // Only the position is shown; A, B and C are left out.
            if (Value == null)
                return "Null XYZABC";
            else
                return string.Format("X = {0},Y = {1},Z = {2}", Value.X_mm, Value.Y_mm, Value.Z_mm);
        }


        /// <summary>
        /// Encodes this instance's value in a binary writer.
        /// </summary>
        /// <param name="writer">Serialization writer.</param>
        /// <returns>True on success, false on any error.</returns>
        public override bool Write(GH_IWriter writer)
        {
            return true;
        }



        /// <summary>
        /// Decodes this instance's value from a binary reader.
        /// </summary>
        /// <param name="reader">Serialization reader.</param>
        /// <returns>True on success, false on any error.</returns>
        public override bool Read(GH_IReader reader)
        {
            return true;
        }




        /// <summary>
        /// Attempts to retrieve a close representation of this instance's value
        /// as a C# ScriptVariable.
        /// </summary>
        /// <returns>Value as a C# ScriptVariable.</returns>
        public override object ScriptVariable()
        {
            // Scripts get the pose object itself, so their edits change this value.
            return this.Value;
        }
        /// <summary>
        /// Attempts to cast this instance's value to a specific system of it's own kind.
        /// </summary>
        /// <typeparam name="Q">Type of value to recast to.</typeparam>
        /// <param name="target">Target to recast into.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool CastTo<Q>(ref Q target)
        {
            // Only the exact pose type casts, so a base type or interface as Q returns false. A
            // null value still casts and succeeds.
            var type = typeof(Q);
            if (type == typeof(Pos_XYZ_Euler_ZYX_KUKA))
            {

                target = (Q)((object)Value);

                return true;
            }

            return false;
        }


        /// <summary>
        /// Attempts to cast another instances value to this instance.
        /// </summary>
        /// <param name="source">Source object to cast from.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool CastFrom(object source)
        {
            // Null is accepted and clears the value. The other wrapper types here reject null.
            if (source == null)
            {
                Value = null;
                return true;
            }
            else
            {
                // A pose taken from another wrapper is shared, not copied.
                Pos_XYZ_Euler_ZYX_KUKA pose = source as Pos_XYZ_Euler_ZYX_KUKA ?? (source as XYZABCType)?.Value;
                if (pose == null) return false;
                Value = pose;
                return true;
            }
        }
    }
}
