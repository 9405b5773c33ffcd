/*
 * Fixed robot state for a wait command. The constructor takes every value once, and the overriding
 * properties of CMDComputeState return those values unchanged. Being internal, the class is
 * created only inside its assembly. Other code reads it through CMDComputeState; for example,
 * CurrentState.Get_a_CurrentState reads a former state's Ang6 and FinishedTime.
 */
using MyCore;
using MyMath;

namespace RobotMotion
{
    /// <summary>
    /// wait a moment and fill area
    /// </summary>
    internal class WaitComputeState : CMDComputeState
    {
        #region Constructor  =============================================
        /// <summary>
        /// 到指定时间后点位确定
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="fullRootFrame"></param>
        /// <param name="fullTCPFrame"></param>
        /// <param name="wristFrame"></param>
        /// <param name="fillID"></param>
        /// <param name="fillAngle"></param>
        /// <param name="spanTime"></param>
        /// <param name="finishedTime"></param>
        public WaitComputeState(CMD_Wait_Fill cmd, Frame fullRootFrame, Frame fullTCPFrame, Frame wristFrame, int fillID, Angle6Radian fillAngle, float spanTime, float finishedTime)
        { commandFilled = cmd; realRootFrame = fullRootFrame; realTCPFrame = fullTCPFrame; this.realWristFrame = wristFrame; poseId = fillID; ang6 = fillAngle; timeNeeded = spanTime; this.finishedTime = finishedTime; }
        #endregion

        #region Property  =============================================
        /// <summary>
        /// The command is stored as the interface type, so the CMD_Wait_Fill passed in is exposed
        /// only through ICMDFillState.
        /// </summary>
        public override ICMDFillState CommandFilled { get => commandFilled; }
        
        public override Frame RealRootFrame { get => realRootFrame; }

        public override Frame RealTCPFrame { get => realTCPFrame; }

        public override Frame RealWristFrame { get => realWristFrame; }

        public override int PoseId { get => poseId; }

        public override Angle6Radian Ang6 { get => ang6; }

        public override float TimeNeeded { get => timeNeeded; }

        /// <summary>
        /// FinishedTime is passed in separately and is not computed from TimeNeeded.
        /// Get_a_CurrentState adds its local time to a former state's FinishedTime, so this value
        /// sets the clock for the following move.
        /// </summary>
        public override float FinishedTime { get => finishedTime; }

        /// <summary>
        /// Readonly fields can be assigned only in the constructor, so each property returns the
        /// value given at creation.
        /// </summary>
        private readonly ICMDFillState commandFilled;
        private readonly Frame realRootFrame;
        private readonly Frame realTCPFrame;
        private readonly Frame realWristFrame;
        private readonly int poseId;
        private readonly Angle6Radian ang6;
        private readonly float timeNeeded;
        private readonly float finishedTime;
        #endregion

    }
}
