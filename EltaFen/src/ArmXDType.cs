/*
 * Wraps ArmXD as Grasshopper goo so arms can pass through parameters, be saved in a child chunk,
 * and be cast to and from other types. Duplicate and the copy constructor share the wrapped arm
 * rather than cloning it.
 */
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using Rhino.Geometry;
using GH_IO.Serialization;

namespace EltaFen
{
    public class ArmXDType : GH_Goo<ArmXD>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new invalid instance.
        /// </summary>
        public ArmXDType() : base() { }

        /// <summary>
        /// Initializes a new instance by copying a source instance.
        /// The copy constructor is used internally to duplicate data.
        /// </summary>
        public ArmXDType(ArmXD arm)
           : base(arm)
        {
        }

        /// <summary>
        /// Holds the same ArmXD object as the source.
        /// </summary>
        public ArmXDType(ArmXDType armt)
           : base(armt.Value)
        {

        }
        #endregion

        #region Properties

        /// <summary>
        /// Reports valid even when no arm is set.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeName => "Armxd";

        public override string TypeDescription => "机械臂+基座+末端";
        #endregion

        #region Methods
        public override IGH_Goo Duplicate()
        {
            return new ArmXDType(Value);
        }

        public override string ToString()
        {
            return Value?.ToString();
        }

        public override bool Write(GH_IWriter writer)
        {
            // The arm goes into its own "ArmXD" chunk; a null value writes none.
            if (Value != null) Value.Write(writer.CreateChunk("ArmXD"));
            return base.Write(writer);
        }
        public override bool Read(GH_IReader reader)
        {
            // Without the chunk, Value is left as it was.
            if (reader.ChunkExists("ArmXD")) Value = ArmXD.Read(reader.FindChunk("ArmXD"));
            return base.Read(reader);
        }

        public override object ScriptVariable()
        {
            return Value;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // Succeeds only when the ArmXD itself is a Q, e.g. object or ArmXD.
            if (!(Value is Q)) return false;
            target = (Q)(object)Value;
            return true;
        }

        public override bool CastFrom(object source)
        {
            // Only a RobotWrapper is accepted, and its Robot becomes the value.
            if (source is RobotWrapper wrapper)
            {
                this.Value = wrapper.Robot;
                return true;
            }
            return false;
        }
        #endregion
    }
}
