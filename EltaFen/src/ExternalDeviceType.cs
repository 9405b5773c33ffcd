using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino;
using System;
using System.Linq;
using System.Runtime.CompilerServices;


namespace EltaFen
{
    public class ExternalDeviceType : GH_Goo<ExternalDevice>
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExternalDeviceType() : base() { }

        /// <summary>
        /// Internal Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExternalDeviceType(ExternalDevice c)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExternalDeviceType(ExternalDeviceType ct)
        {
        }
        public override ExternalDevice Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.Value = value; }
        }
        /// Defines is the Type class has valid value
        public override bool IsValid { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
        public override string TypeName { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public override string TypeDescription { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// defines the method to create a deep copy of the Type
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IGH_Goo Duplicate() { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString(){ return null; }

        /// Defines the method to extract a data instance from the Type
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Write(GH_IO.Serialization.GH_IWriter writer){ return true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ScriptVariable()  { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CastTo<Q>(ref Q target)  { return true; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CastFrom(object source) { return true; }
    }

}
