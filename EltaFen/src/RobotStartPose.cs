/*
 * Stores a start pose as six axis angles in degrees plus external-axis values, and renders it as a
 * line of Goto assignments. The pose is filled directly or taken from a joint command, whose
 * radian angles are converted. RobotStartPoseType wraps it as Grasshopper goo whose text is that
 * same Goto line.
 */
using FUCore;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json.Linq;
using Rhino;
using System;
using System.Windows.Forms.VisualStyles;

namespace EltaFen
{
    public class RobotStartPose
    {
        /// <summary>
        /// Angles in degrees. The joint-command constructor converts to them, while the other
        /// constructor stores its arguments as given.
        /// </summary>
        public double A1, A2, A3, A4, A5, A6;

        public EAValue eax;
        public RobotStartPose(double a1,double a2,double a3, double a4, double a5, double a6,EAValue eax)
        {
            A1 = a1;
            A2 = a2;
            A3 = a3;
            A4 = a4;
            A5 = a5;
            A6 = a6;
            this.eax = eax;
        }

        /// <summary>The start pose of a joint command: its six axes in degrees and its external axes</summary>
        public RobotStartPose(JointCommand startPoseCmd)
        {
            // Only the first joint value of the command is used. The list must hold at least one
            // entry, and that entry must cast to Angleof6Axis.
            var ang = (MathCommon.Angleof6Axis)startPoseCmd.JointValueList.JointValueList[0];
            // Converts radians to degrees, e.g. π/2 gives 90 and -π/4 gives -45.
            A1 = ang.Ax1 * 180.0 / Math.PI;
            A2 = ang.Ax2 * 180.0 / Math.PI;
            A3 = ang.Ax3 * 180.0 / Math.PI;
            A4 = ang.Ax4 * 180.0 / Math.PI;
            A5 = ang.Ax5 * 180.0 / Math.PI;
            A6 = ang.Ax6 * 180.0 / Math.PI;
            this.eax = startPoseCmd.ExternalAxis;
        }

        public string GotoStart()
        {
           string axis = eax.ToString();
            // Produces GotoA1=…,GotoA6=…, with a trailing comma, then CRLF and the external-axis
            // text. For example, A1 = 90 appears as GotoA1=90. eax must be non-null.
            return $"GotoA1={A1},GotoA2={A2},GotoA3={A3},GotoA4={A4},GotoA5={A5},GotoA6={A6},\r\n{axis}";
        }
    }

    public class RobotStartPoseType: GH_Goo<RobotStartPose>
    {
        #region construction
        public RobotStartPoseType() : base() { }

        public RobotStartPoseType(RobotStartPose rsp)
        {
            Value = rsp;
        }

        public RobotStartPoseType(RobotStartPoseType rspT)
        {
            // Shares the pose instance, so Duplicate yields goo pointing at the same object.
            Value = rspT.Value;
        }
        #endregion



        #region properties
        public override RobotStartPose Value { get; set; }

        public override bool IsValid => true;

        public override string TypeName => "RobotRootAndEAx";

        public override string TypeDescription => "将两个合并在一起";
        #endregion

        #region IO

        public override IGH_Goo Duplicate() => new RobotStartPoseType(this);

        public override string ToString()
        {
            // Gives empty text when no pose is set.
            string text = "";
            if (Value != null)
            {
                text = Value.GotoStart();
            }
            
            return text;
        }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return true;
        }

        public override object ScriptVariable() => Value;

        public override bool CastTo<Q>(ref Q target)
        {
            //program guard
            if (this.Value == null)
                return (target = default(Q)) is not null;

            //Is it the same type?
            Type targetType = typeof(Q);
            // Only a RobotStartPose target succeeds, matched by full type name, and it receives
            // the same instance.
            if (targetType.ToString() == typeof(RobotStartPose).ToString())
            {
                target = (Q)(object)this.Value;
                return true;
            }
            return false;
        }

        public override bool CastFrom(Object source)
        {
            // Accepts any source without setting Value.
            return true;
        }
        #endregion
    }
}
