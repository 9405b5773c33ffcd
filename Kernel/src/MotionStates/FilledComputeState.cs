/*
 * Holds the immutable result of computing a joint-angle command: root, TCP and wrist frames, pose
 * id, duration and finish time. It replays the move at any moment by interpolating joint angles
 * from the previous state.
 */
using MyCore;
using MyMath;

namespace MotionStates
{
    internal class FilledComputeState : CMDComputeState
    {
        private readonly ICMDFillState commandfilled;
        private readonly Frame realrootframe;
        private readonly Frame realtcpframe;
        private readonly int poseid;
        private readonly float time;
        private readonly float finishtime;
        private readonly Frame realwristframe;
        public override ICMDFillState CommandFilled => commandfilled;

        public override Frame RealRootFrame => realrootframe;

        public override Frame RealTCPFrame => realtcpframe;

        public override int PoseId => poseid;

        /// <summary>
        /// The cast holds because the constructor accepts only a CMD_Angle_Fill.
        /// </summary>
        public override Angle6Radian Ang6 => ((CMD_Angle_Fill)commandfilled).Command.JointAngle;

        public override float TimeNeeded => time;
        public override float FinishedTime => finishtime;
        public override Frame RealWristFrame => this.realwristframe;

        public FilledComputeState(CMD_Angle_Fill commandfilled, Frame realrootframe, Frame realtcpframe, Frame realwristframe, int poseid, float time, float finishtime)
        {
            this.commandfilled = commandfilled;
            this.realrootframe = realrootframe;
            this.realtcpframe = realtcpframe;
            this.poseid = poseid;
            this.time = time;
            this.finishtime = finishtime;
            // set real wrist frame
            this.realwristframe = realwristframe;
        }

        public override CurrentState GetSimulateStateRobotCmd(CMDComputeState Prev_CMDComputeState, float time, float ot)
        {
            float nowtime = time + ot;
            Angle6Radian finalAngle = this.Ang6;
            // Example: TimeNeeded 2, time 0.5 and ot 0.5 give percent 0.5, halfway between the
            // previous and final angles. From TimeNeeded on, the final angles are held, which also
            // covers a TimeNeeded of 0 at non-negative times.
            Angle6Radian ang6Rad = nowtime < TimeNeeded ?
                CMD_Common.GetAngleByLocalPercent(finalAngle, Prev_CMDComputeState, nowtime / TimeNeeded) :
                finalAngle;

            Frame rootframe = this.RealRootFrame;
            // The TCP is recomputed from the interpolated angles, with the root frame fixed at
            // this state's real root.
            Frame tcpF = this.Robot.GetTCPFromAngle(ang6Rad, this.ToolFrame, rootframe);
            return new CurrentState(ang6Rad, tcpF, MoveState.Moving);
        }
    }
}
