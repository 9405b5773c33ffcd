using Grasshopper.Kernel.Types;
using System.Management.Instrumentation;
using GH_IO.Serialization;
using Rhino.Geometry;
using MathCommon;

namespace EltaFen
{
    /// <summary>
    /// Grasshopper wrapper around a RobotCmd. Value may be null, and ToString, Write and CastTo
    /// each handle that case.
    /// </summary>
    public class RobotCmdType : GH_Goo<RobotCmd>
    {
        /// <summary>
        /// Default constructor will initalise a default goo class.
        /// </summary>
        public RobotCmdType()
        {
        }

        /// <summary>
        /// RobotCmd type cloning function
        /// </summary>
        public RobotCmdType(RobotCmd c)
        {
            Value = c;
        }
        
        /// <summary>
        /// IGoo shallow duplication constructor. Make sure you duplicate all 
        /// calsses when overriding this code. Otherwise you will end up with 
        /// duplicating references to the same classes.
        /// </summary>
        /// <param name="ct">An existing type to duplicate.</param>
        public RobotCmdType(RobotCmdType ct)
        {
            // Only the reference is copied, so Duplicate returns a wrapper around the same
            // RobotCmd; DeepCopy is not called.
            Value = ct.Value;
        }
        

        /// <summary>
        /// Gets or sets the Goo value stored by this instance.
        /// The Goo value holds the underlying type information.
        /// Grasshopper uses Goo values to wrap up all the underlying
        /// classes in order to facilitate the transport of data between
        /// the different data types.
        /// </summary>
        public override RobotCmd Value { get; set; }

        /// <summary>
        /// Gets a value indicating whether or not the grasshopper
        /// Goo wrapper is currently valid.
        /// </summary>
        public override bool IsValid => true;

        /// <summary>
        /// Gets a value indicating the current typename of this
        /// instance.
        /// </summary>
        public override string TypeName => GetType().Name;

        /// <summary>
        /// Gets a value indicating the current type description of 
        /// the underlying type. This description could potentially
        /// be shown in Grasshopper tooltips.
        /// </summary>
        public override string TypeDescription => GetType().Name;

        /// <summary>
        /// Creates a duplicate of this instance. Make sure you override
        /// this method to return your own type of instance class.
        /// </summary>
        /// <returns></returns>
        public override IGH_Goo Duplicate()
        {
            return new RobotCmdType(this);
        }

        /// <summary>
        /// Implement cast-to-text on this dataType.
        /// </summary>
        public override string ToString()
        {
            // A null Value yields a null string rather than text.
            return Value?.ToString();
        }

        /// <summary>
        /// This function must store any data-chunk stored by this data type.
        /// This function is called automatically if you write type data components.
        /// </summary>
        /// <param name="writer">Provides archive indexing access.</param>
        /// <remarks>Joint commands are kept (JointCommandType's chunk); false for the kinds that have no stored form.</remarks>
        public override bool Write(GH_IWriter writer)
        {
            // Because && stops at the first false, a non-null command other than JointCommand
            // returns false before anything is written. A null Value goes on to a JointCommandType
            // wrapping null.
            return (Value == null || Value is JointCommand) && new JointCommandType(Value as JointCommand).Write(writer);
        }

        /// <summary>
        /// This method must parse all businessdata from the archive and
        /// overwrite your declared members accordingly.
        /// This function will not have to parse System.GH_Archive base class
        /// information.
        /// Return false if archive reading fails.
        /// </summary>
        /// <param name="reader"></param>
        public override bool Read(GH_IReader reader)
        {
            // Everything is read back as a JointCommandType, so only joint commands survive a
            // write and read.
            JointCommandType joint = new JointCommandType();
            bool read = joint.Read(reader);
            // Value is replaced even when the read fails.
            Value = joint.Value;
            return read;
        }

        /// <summary>
        /// This function is used when Goo instances are requested for script operations.
        /// A script does not really like to digest abstract classes or interfaces.
        /// If you have a chance to convert types abort them here. This will reduce
        /// the amount of items that will appear in list management on inputs such as
        /// Param_Generic.
        /// </summary>
        /// <returns></returns>
        public override object ScriptVariable()
        {
            // Scripts get the bare RobotCmd, not this wrapper.
            return Value;
        }

        /// <summary>
        /// Implicit implementations of Grasshopper.Kernel.Types.GH_Goo
        /// are allowed, but one must take care of the exact classes that are 
        /// doing the casting for example Circle to Curve.
        /// Do not widen to scalar types such as double, int and complex. This 
        /// will confuse the end user since they will be required to manage lots
        /// of widened IGH_Param versions. Just cast to the derived type. This is 
        /// considered safe. For example Circle to Curve. This is safe, but not
        /// exactly neat to the end user if they are required to search through
        /// longs of Param_Circles and Param_Curves.
        /// </summary>
        /// <param name="target"></param>
        public override bool CastTo<Q>(ref Q target)
        {
            if (!(Value is Q)) return false;
            // The detour through object is needed because a generic Q cannot be cast directly from
            // RobotCmd. A null Value fails the is-check above and returns false.
            target = (Q)(object)Value;
            return true;
        }
        /// <summary>
        /// Implicit implementations of Grasshopper.Kernel.Types.GH_Goo
        /// are allowed, but one must take care of the exact classes that are 
        /// doing the casting for example Circle to Curve.
        /// Do not widen to scalar types such as double, int and complex. This 
        /// will confuse the end user since they will be required to manage lots
        /// of widened IGH_Param versions. Just cast to the derived type. This is 
        /// considered safe. For example Circle to Curve. This is safe, but not
        /// exactly neat to the end user if they are required to search through
        /// longs of Param_Circles and Param_Curves.
        /// </summary>
        /// <param name="source"></param>
        public override bool CastFrom(object source)
        {
            // Accepts a bare RobotCmd or another wrapper, and the reference is shared, not copied.
            // Anything else, including null, returns false and leaves Value unchanged.
            RobotCmd cmd = source as RobotCmd ?? (source as RobotCmdType)?.Value;
            if (cmd == null) return false;
            Value = cmd;
            return true;
        }

      
    }
}
