using MyMath;

namespace MyCore
{
    /// <summary>
    /// the robot state after a filled command is computed
    /// </summary>
    public abstract class CMDComputeState
    {
        public abstract ICMDFillState CommandFilled { get; }

        public abstract Frame RealRootFrame { get; }

        public abstract Frame RealTCPFrame { get; }

        public abstract Frame RealWristFrame { get; }

        public abstract int PoseId { get; }

        public abstract Angle6Radian Ang6 { get; }

        public abstract float TimeNeeded { get; }

        public abstract float FinishedTime { get; }

        /// <summary>frame the next command's target pose is given in</summary>
        public Frame BasisFrame => RealRootFrame;

        public PureRobot Robot => CommandFilled.Robot;

        public Frame ToolFrame => CommandFilled.ToolFrame;

        /// <summary>
        /// state at local time (time + ot) after prev finished: joints move linearly from prev's angles to this one's
        /// </summary>
        public virtual CurrentState GetSimulateStateRobotCmd(CMDComputeState prev, float time, float ot)
        {
            // Local clock starts when prev finished, shifted by ot. For example, time 0.2 with ot
            // 0.3 samples 0.5 into this command.
            float nowtime = time + ot;
            // Before TimeNeeded the joints blend linearly from prev toward Ang6. For example,
            // nowtime 1 of TimeNeeded 4 is 25% of the way. From TimeNeeded on they hold at Ang6,
            // so a zero TimeNeeded divides only for a negative nowtime.
            Angle6Radian ang = nowtime < TimeNeeded ? CMD_Common.GetAngleByLocalPercent(Ang6, prev, nowtime / TimeNeeded) : Ang6;
            // The returned time is absolute: prev's FinishedTime plus the local time.
            return new CurrentState(ang, RealRootFrame, Robot.GetTCPFromAngle(ang, ToolFrame, RealRootFrame), prev.FinishedTime + nowtime);
        }
    }
}
