using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using MyCore;
using Rhino;
using Rhino.Geometry;
using Rhino.Geometry.Collections;
using System;
using System.Linq;


namespace EltaFen
{
    /// <summary>
    /// Grasshopper wrapper type for a JointValueGroup.
    /// </summary>
    public class JointValueGroupType : GH_Goo<JointValueGroup>
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public JointValueGroupType() : base() { }

        /// <summary>
        /// Custom constructor, constructs goo from defined value.
        /// </summary>
        public JointValueGroupType(JointValueGroup jointValueGroup)
        {
        }
        public JointValueGroupType(JointValueGroupType jointValueGroupType)
        {
        }

        /// <summary>
        /// get if the value is valid and not empty.
        /// </summary>
        public override bool IsValid { get { return true; } }
        public override string TypeName { get { return null; } }
        public override string TypeDescription { get { return null; } }

        /// <summary>
        /// defines the method to create a deep copy of the Type
        /// </summary>
        public override IGH_Goo Duplicate() { return null; }

        /// <summary>
        /// Defines the method to turn the data into a readable string
        /// </summary>
        public override string ToString(){ return null; }

        /// <summary>
        /// Defines the method to extract a data instance from the Type
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer){ return true; }

        public object Deserialize(Type type, GH_IO.Serialization.GH_IReader reader, String key){ return null; }

        /// <summary>
        /// Defines the method to extract a data instance from the Type
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader){ return true; }

        /// <summary>
        /// full goo to suit the the upper component's param
        /// </summary>
        public override bool CastTo<Q>(ref Q target){ return true; }

        /// <summary>
        /// Defines the method to interprete external data from grasshopper.
        /// </summary>
        public override bool CastFrom(object source){ return true; }


    }
}
