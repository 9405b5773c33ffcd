/*
 * Represents a joint-space move to six target joint angles in radians at a given angular velocity.
 * It turns that move into the forms the motion pipeline consumes: a JSON command, a fill state
 * carrying robot, frames and motion settings, or a starting compute state. Both GetFilledCMD
 * routes wrap this command in a CMD_Angle_Fill, either copying a previous fill or taking explicit
 * settings.
 */
using MyMath;
using MotionStates;
using System.IO.Compression;

namespace MyCore
{
    public class CMD_Angle : CMD_Movement
    {
        private Angle6Radian ang6;
        public Angle6Radian JointAngle { get => ang6; set => ang6 = value; }
        private float angv;
        public float AngularVelocity { get => angv; set => angv = value; }

        public CMD_Angle(Angle6Radian ang, float angv) : base()
        {
            this.ang6 = ang;
            this.angv = angv;
        }
        /// <summary>
        /// Serializes under the name "Angle" with the id the caller supplies; only the angles and
        /// angular velocity are written.
        /// </summary>
        public override JSON_CMD ConvertToJSONCMD(int id)
        {
            JSON_CMD cmd = new JSON_CMD();
            cmd.id = id;
            cmd.cmd_name = "Angle";
            cmd.angv = this.angv;
            cmd.ang6 = this.ang6;
            return cmd;
        }

        public override ICMDFillState GetFilledCMD(ICMDFillState prefillcmd)
        {
            return new CMD_Angle_Fill(this, prefillcmd);
        }
        public override ICMDFillState GetFilledCMD(PureRobot robot, float movlinv, float zone, string turn, Frame wb, Frame tool, Frame rootfr)
        {
            return new CMD_Angle_Fill(this, robot, movlinv, zone, turn, wb, tool, rootfr);
        }

        /// <summary>
        /// the robot standing at these angles with its own tool
        /// </summary>
        public override CMDComputeState GetCompStateFirst(Frame rootfr, PureRobot robot)
        {
            // Builds a state at rest for the start of a sequence: velocity and zone are zero, turn
            // is null, and the default work base and the robot's own tool are used. Both time
            // needed and finish time are 0.
            CMD_Angle_Fill ffill = new CMD_Angle_Fill(this, robot, 0, 0, null, Common_Value.InitialDefaultWorkBase, robot.ToolFrame, rootfr);
            CMD_Common.GetTCPFromAngle(robot, ang6, robot.ToolFrame, rootfr, out Frame tcp, out Frame wrist);
            return new FilledComputeState(ffill, rootfr, tcp, wrist, robot.GetPoseIDFromWristAngle(ang6, wrist), 0, 0);
        }


        public override string ToString()
        {
            string tg = "";
            tg += base.ToString() + "\r\n";
            tg += this.ang6.ToString() + "\r\n";
            tg += this.angv;
            return tg;
        }
    }

}
