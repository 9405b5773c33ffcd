/*
 * Abstract base for robot commands. Each subclass must supply a JSON conversion for a given id and
 * a deep copy. Every other virtual member has a neutral default (null, an empty point,
 * Plane.Unset, 0 or an empty string) for subclasses to override. Several methods take the previous
 * command and a local percent, so a command is evaluated relative to the one before it. Timing,
 * TCP plane, root plane and joint values are kept as settable properties.
 */
using System.Collections.Generic;
using MyCore;
using Rhino.Geometry;
using MathCommon;

namespace EltaFen
{
    public abstract class RobotCmd
    {
        public abstract JSON_CMD ConvetToJSONCMD(int id);
        public EAValue ExternalAxis { get; set; }
        public abstract RobotCmd DeepCopy();
        /// <summary>
        /// The base ignores robotstate and returns null, so callers only get an angle from
        /// subclasses that override it.
        /// </summary>
        public virtual Angleof6Axis GetAngle(int robotstate = 0)
        {
            return null;
        }
        public virtual int RobotState { get; set; } 
        /// <summary>
        /// Does nothing in the base, and preCmd is not read.
        /// </summary>
        public virtual void SetRobotStateAndAngleof6(RobotCmd preCmd)
        {

        }
        public virtual Robot6D FromRobot { get; set; } //FromRobot should be Kuka is this is KukaRobotCmd
       
        public virtual Point3d GetTCPPosition(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            return new Point3d();
        }
        public virtual Point3d GetTCPOriginRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            return new Point3d();
        }
        
        public virtual RobotSimState GetSimulateStateRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot, double time)
        {
            return null;
        }
        
        public virtual Angleof6Axis GetAngleof6AxisFromPreviousCmd(RobotCmd previousCmd, double localpercent)
        {
            return null;
        }
        protected virtual Angleof6Axis GetAngle1to6ByLocalPercent(RobotCmd previousCmd, double localPercent)
        {
            return null;
        }
        protected virtual EAValue GetEAxisValueByLocalPercent(RobotCmd previousCmd, double localPercent)
        {
            return null;
        }
        /// <summary>
        /// The base returns Plane.Unset whatever eAxis holds.
        /// </summary>
        protected virtual Plane GetTCPByLocalPercent(RobotCmd previousCmd, double localPercent, EAValue eAxis)
        {
            return Plane.Unset;
        }
        public virtual Plane RealRootPlane { get; set; }
        public double TimeNeeded { get; set; }
        /// <summary>
        /// The base returns 0 and does not write TimeNeeded.
        /// </summary>
        public virtual double GetNeededTimeInSeconds(RobotCmd previousCmd)
        {
            return 0;
        }
        public virtual Plane RealTCP { get; set; }
        public virtual Angleof6Axis Angle1To6_rad { get; set; }
        public virtual List<double> JointValues { get; protected set; }
        public virtual JointValueGroup JointValueList { get; protected set; }
        /// <summary>
        /// Angle is needed, Robot type is not needed
        /// </summary>
        public virtual string PoseToString()
        {
            return "";
        }
        public virtual string PoseToStringForFile()
        {
            // Base PoseToString returns "", so the base result is only the "PTP AXIS {" prefix;
            // overrides of PoseToString supply the rest.
            return "PTP AXIS {" + PoseToString();
        }
        public double FinishedTimeInSeconds { get; set; }
        public override string ToString()
        {
            // Joins RealTCP's origin coordinates and TimeNeeded, e.g. "RobotCmd  X=1 Y=2 Z=3
            // Time=0.5", with two spaces after the name because of the extra " " piece.
            return "RobotCmd " + " X=" + RealTCP.OriginX + " Y=" + RealTCP.OriginY + " Z=" + RealTCP.OriginZ + " Time=" + TimeNeeded;
        }
    }
}
