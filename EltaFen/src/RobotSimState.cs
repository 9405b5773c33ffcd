/*
 * Records one simulated robot state. Depending on the constructor, this is either a full pose
 * (joint angles, TCP, root plane, external axes and time) or only a TCP position with speeds.
 * Fields the chosen constructor does not set keep their defaults.
 */
using FUCore;
using Rhino.Geometry;
using System.Collections.Generic;

namespace EltaFen
{
    public class RobotSimState
    {
        public MathCommon.Angleof6Axis Angle1to6;
        public Plane RealTCP;
        public Plane RealRootPlane;
        public EAValue EAxisValue;
        public bool IsTargetCmdLineCmd;
        /// <summary>
        /// No constructor sets this list, so it stays null until assigned.
        /// </summary>
        public List<int> UnreachableIndexList;

        public double CurrentTime;

        public RobotSimState(MathCommon.Angleof6Axis angleof6Axis, Plane realTCP,EAValue eaxisValue, Plane realRootPlane,bool isTargetCmdLine,double time)
        {
            // The deep copy keeps the stored angles fixed if the caller later changes its
            // Angleof6Axis. The planes are structs, so they are copied on assignment.
            this.Angle1to6 = angleof6Axis.DeepCopy();
            this.RealTCP = realTCP;
            this.EAxisValue = eaxisValue;
            this.RealRootPlane = realRootPlane;
            this.IsTargetCmdLineCmd = isTargetCmdLine;
            this.CurrentTime = time;
        }

        public RobotSimState()
        {
        }

        /// <summary>A state known only by its TCP position and speeds</summary>
        public RobotSimState(Point3d tcp_position, double speed_mmPs, double targetSpeed_mmPs, double rotationalVelocity_radPs)
        {
            this.TCP_position = tcp_position;
            this.Speed_mmPs = speed_mmPs;
            this.TargetSpeed_mmPs = targetSpeed_mmPs;
            this.RotationalVelocity_radPs = rotationalVelocity_radPs;
        }

        public Point3d TCP_position;
        public double Speed_mmPs;
        public double TargetSpeed_mmPs;
        public double RotationalVelocity_radPs;
    }
}
