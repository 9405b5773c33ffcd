/*
 * Wraps a RobotPackage as Grasshopper goo so robots can pass between components. Constructors
 * build the package from an arm or a robot wrapper, or share the value of another goo. Implicit
 * operators unwrap it to the package or to its main arm. CastTo converts only to ArmXD, and Read,
 * Write and CastFrom report success without storing or changing anything.
 */
using FUCore;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using Newtonsoft.Json;
using Rhino;
using Rhino.Display;
using Rhino.FileIO;
using Rhino.Geometry;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms.VisualStyles;

namespace EltaFen
{
    /// <summary>
    /// Robot Wrapper or Arm Wrapper
    /// </summary>
    public class RobotPackageType : GH_Goo<RobotPackage>
    {
        #region construction
        public RobotPackageType() : base() { this.Value = null; }

        public RobotPackageType(RobotPackage value)
        {
            Value = value;
        }

        public RobotPackageType(ArmXD arm)
        {
            // A null arm leaves Value null instead of building an empty package.
            if (arm == null)
            {
                Value = null;
                return;
            }

            Value = new RobotPackage(arm);
        }
        public RobotPackageType(RobotWrapper robot)
        {
            // Unlike the arm overload, this passes a null robot straight to RobotPackage.
            Value = new RobotPackage(robot);
        }

        public RobotPackageType(RobotPackageType robottype)
        {
            // Shares the same RobotPackage instance. Duplicate relies on this, so duplicated goo
            // is not independent.
            Value = robottype.Value;
        }
        #endregion



        #region properties
        public override RobotPackage Value { get; set; }

        public override bool IsValid => true;

        public override string TypeName => "RobotWrapper";

        public override string TypeDescription => "Wrap Any Robot";

        public static implicit operator ArmXD(RobotPackageType a)
        {
            // Only a null goo maps to null. Otherwise Value must be set, since its MainRobot is
            // read.
            if (a == null) return null;
            return a.Value.MainRobot;
        }

        public static implicit operator RobotPackage(RobotPackageType robotType)
        {
            // Unwraps to the package itself, or null for a null goo.
            return robotType == null ? null : robotType.Value;
        }
        #endregion



        #region IO

        public override IGH_Goo Duplicate() => new RobotPackageType(this);

        /// <summary>
        /// Displayed in the panel.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Value is typed RobotPackage, so any non-null value passes the first type check and
            // shows the package's own text.
            if (Value == null) return "RobotWrapper";
            if (Value is RobotPackage)
            {
                return Value.ToString();
            }
            else if (base.Value is RobotWrapper)
            {
                return Value.ToString();
            }
            else
            {
                return "It's none of ArmWrapper or RobotWrapper";
            }
        }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        /// <summary>
        /// Scripts receive the RobotPackage itself rather than the goo.
        /// </summary>
        public override object ScriptVariable() => Value;


        public override bool CastTo<Q>(ref Q target)
        {
            //program guard
            if (this.Value == null)
                return (target = default(Q)) is not null;
            //Is it the same type?
            Type targetType = typeof(Q);
            // Matches the requested type by its full name. Only ArmXD is supported, and it goes
            // through the implicit operator above, yielding the main arm.
            if (targetType.ToString() == typeof(ArmXD).ToString())
            {
                target = (Q)(object)(ArmXD)this;
                return true;
            }
            else
                return false;
        }

        public override bool CastFrom(Object source)
        {
            // Returns true for any source without assigning Value.
            return true;
        }
        #endregion
    }
}
