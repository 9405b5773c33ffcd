/*
 * Represents a point-to-point robot move. It holds a target pose, joint angles, obstacles and a
 * speed level. It copies itself deeply for reuse and turns its target pose into a kernel PTP
 * command for a given id. TCP positions and travel time come from the simulation of this command
 * and of the one before it.
 */
using Grasshopper.Kernel.Expressions;
using MyCore;
using MyMath;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace EltaFen
{
    public class PTPCommand : MoveCommand
    {
        public  List<Mesh> Obstacles;
        public string action;
        public object JSON;
        public string string_command;
        public Plane flange;
        public MathCommon.Angleof6Axis TargetAngleof6Axis;
        public Pose_mm_AndId TargetPose;
        public Point3d TargetPoint3d;
        /// <summary>
        /// Speed level for the move. It is passed unchanged to the kernel command and is compared
        /// against table levels when the travel time is estimated.
        /// </summary>
        public int AcceSpeedJLevel;


        /// <summary>
        /// Value fields are copied directly, and JSON is shared by reference. Joint angles and pose
        /// are duplicated, so editing them on the copy leaves the original unchanged.
        /// </summary>
        public override RobotCmd DeepCopy()
        {
            // Copies the list but not the meshes. Both commands share the same Mesh objects, but
            // adding or removing obstacles on one list does not affect the other.
            List<Mesh> obstacles = this.Obstacles == null ? null : new List<Mesh>(this.Obstacles);
            var copy = new PTPCommand
            {
                action = this.action,
                JSON = this.JSON,
                string_command = this.string_command,
                flange = this.flange,
                TargetAngleof6Axis = this.TargetAngleof6Axis?.DeepCopy(),
                TargetPose = this.TargetPose,
                TargetPoint3d = this.TargetPoint3d,
                AcceSpeedJLevel = this.AcceSpeedJLevel
            };
            if (obstacles != null)
            {
                    copy.Obstacles = obstacles;
            }
            // Keeps the point in step with the pose. With a pose, the point is rebuilt from the
            // duplicate's X, Y and Z, so a pose at (100, 0, 250) gives the point (100, 0, 250).
            // Without a pose, the stored point is copied as it is.
            if (this.TargetPose == null)
            {
                copy.TargetPose = null;
                copy.TargetPoint3d = this.TargetPoint3d;
            }
            else
            {
                copy.TargetPose = this.TargetPose.Duplicate();
                copy.TargetPoint3d = new Point3d(copy.TargetPose.X_mm, copy.TargetPose.Y_mm, copy.TargetPose.Z_mm);
            }

            return copy;
        }

        public override void SetRobotStateAndAngleof6(RobotCmd preCmd)
        {
        }

        /// <summary>
        /// The kernel's PTP command: the target pose (x, y, z mm, A, B, C deg) with its pose id, the external axes,
        /// the speed level as angular velocity and the turn.
        /// </summary>
        public override JSON_CMD ConvetToJSONCMD(int id)
        {
            // TargetPose must be set before conversion. The doubles are narrowed to float for the
            // kernel pose, and the pose index is sent as the command's pose id.
            Pose_mm_AndId p = this.TargetPose;
            MyCore.Pose pose = new MyCore.Pose((float)p.X_mm, (float)p.Y_mm, (float)p.Z_mm, (float)p.A, (float)p.B, (float)p.C);
            return new CMD_PTP(this.ExternalAxis.ToKernelEAValue(), pose, this.AcceSpeedJLevel, p.Index, this.Turn).ConvertToJSONCMD(id);
        }
        public override Point3d GetTCPOriginRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            // Simulates this command at the given fraction of its motion, with zero extra offset,
            // and keeps only the TCP plane's origin.
            return GetSimulateStateRobotCmd(previousCmd, localPercent, robot, 0.0).RealTCP.Origin;
        }

        /// <summary>
        /// Simulates the previous command and this one at 100 percent and takes the straight-line
        /// TCP distance, rounded to 0.01 mm. That distance is divided by the speed of the first
        /// table row whose level is at or below AcceSpeedJLevel: 300 mm at 150 mm/s gives 2 s. If
        /// no row qualifies, the default of 12 s is returned. Because the first match wins, the
        /// table's row order decides the speed.
        /// </summary>
        public override double GetNeededTimeInSeconds(RobotCmd previousCmd)
        {
            //LIN指令时间计算，通过查表得到线速度，并根据线速度和从上个状态到本指令TCP坐标的线距离计算出花费时间
            double needTimeInSeconds = 12.0;
            Plane eeInGlobalCoordinate_StartState = previousCmd.GetSimulateStateRobotCmd(null, 1.0, previousCmd.FromRobot, 0.0).RealTCP;
            Plane eeInGlobalCoordinate_EndState = this.GetSimulateStateRobotCmd(previousCmd, 1.0, this.FromRobot, 0.0).RealTCP;
            double distance = Math.Round(eeInGlobalCoordinate_StartState.Origin.DistanceTo(eeInGlobalCoordinate_EndState.Origin), 2);
            foreach (AccModeToSpeed accModeToSpeed in AccModeToSpeed.LINModeTable)
            {
                if (accModeToSpeed.acceSpeedJLevel <= this.AcceSpeedJLevel)
                {
                    needTimeInSeconds = distance / accModeToSpeed.speedMMperSecond;
                    break;
                }
            }




            return needTimeInSeconds;
        }

        public override string ToString()
        {
            return $"[Move Axis] => {action}," +
                $" [TargetAngle_JSON+id] => (JSON:{(this.JSON == null ? "No inverse target pose defined" : this.JSON.ToString())})";
        }
    }
}
