using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino;
using System;
using System.Linq;


namespace EltaFen
{
    /// <summary>
    /// Grasshopper wrapper that carries an ExternalDevice between components.
    /// </summary>
    public class ExternalDeviceType : GH_Goo<ExternalDevice>
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public ExternalDeviceType() : base() { }

        /// <summary>
        /// Internal Constructor
        /// </summary>
        public ExternalDeviceType(ExternalDevice c)
        {
        }
        public ExternalDeviceType(ExternalDeviceType ct)
        {
        }
        public override ExternalDevice Value
        {
            // The value is kept in GH_Goo's own field, so the parameterless constructor leaves it
            // null.
            get { return base.Value; }
            set { base.Value = value; }
        }
        /// Defines is the Type class has valid value
        public override bool IsValid { get { return true; } }
        public override string TypeName { get { return null; } }
        public override string TypeDescription { get { return null; } }

        /// defines the method to create a deep copy of the Type
        public override IGH_Goo Duplicate() { return null; }

        public override string ToString(){ return null; }

        /// Defines the method to extract a data instance from the Type
        public override bool Write(GH_IO.Serialization.GH_IWriter writer){ return true; }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }
        public override object ScriptVariable()  { return null; }
        public override bool CastTo<Q>(ref Q target)  { return true; }
        public override bool CastFrom(object source) { return true; }
    }

}
