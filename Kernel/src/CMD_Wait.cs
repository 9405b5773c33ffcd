/*
 * A wait command and its filled form. CMD_Wait serializes as a "Wait" JSON command carrying its
 * time. Filling it wraps the previous fill, so robot, frames, velocities, zone and turn are all
 * read from that earlier command. Computing the fill keeps the previous computed state's frames,
 * pose id and angles, and only adds the wait time.
 */
using MyMath;

namespace MyCore
{
    /// <summary>
    /// wait a time [s] where the robot stands
    /// </summary>
    public class CMD_Wait : CMD
    {
        private float waitTime;
        public float WaitTime { get => waitTime; set => waitTime = value; }

        public CMD_Wait(float waitTime)
        {
            this.waitTime = waitTime;
        }

        public override JSON_CMD ConvertToJSONCMD(int id)
        {
            return new JSON_CMD(id, "Wait", new { time = this.waitTime });
        }

        public override ICMDFillState GetFilledCMD(ICMDFillState prefillcmd)
        {
            return new CMD_Wait_Fill(this, prefillcmd);
        }
    }

    /// <summary>
    /// a wait filled with the settings of the command before it
    /// </summary>
    public class CMD_Wait_Fill : ICMDFillState
    {
        private readonly CMD_Wait cmd;
        private readonly ICMDFillState pcmd;

        public CMD_Wait_Fill(CMD_Wait cmd, ICMDFillState pcmd)
        {
            this.cmd = cmd;
            this.pcmd = pcmd;
        }

        public CMD Command => this.cmd;
        public PureRobot Robot => pcmd.Robot;
        public EAValue ExternalAxisValue => pcmd.ExternalAxisValue;
        public Frame RootFrame => pcmd.RootFrame;
        public float AngularVelocity => pcmd.AngularVelocity;
        public float LinearVelocity => pcmd.LinearVelocity;
        public float Zone => pcmd.Zone;
        public string Turn => pcmd.Turn;
        public Frame WorkBaseFrame => pcmd.WorkBaseFrame;
        public Frame ToolFrame => pcmd.ToolFrame;

        public CMDComputeState GetComputedCMD(CMDComputeState prev)
        {
            // Example: a previous state that finished at 2.5 s plus a 1.5 s wait finishes at 4.0
            // s, with the robot held at the previous angles.
            return new RobotMotion.WaitComputeState(this, prev.RealRootFrame, prev.RealTCPFrame, prev.RealWristFrame, prev.PoseId, prev.Ang6, cmd.WaitTime, prev.FinishedTime + cmd.WaitTime);
        }
    }
}
