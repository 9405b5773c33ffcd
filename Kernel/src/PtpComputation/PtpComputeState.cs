/*
 * Snapshot of a computed PTP move, built by PtpFillState.GetComputedCMD. It stores the fill state,
 * the TCP, root and wrist frames, pose id, joint angles, step duration and cumulative finish time,
 * and returns them unchanged through the CMDComputeState overrides.
 */
using MyMath;

namespace PtpComputation
{
    class PtpComputeState : MyCore.CMDComputeState
    {
        private readonly MyCore.ICMDFillState _current_cmd_filled;
        private readonly MyMath.Frame _real_tcp_frame;
        private readonly MyMath.Frame _RealRootFrame;
        private readonly MyMath.Frame _RealWristFrame;
        private readonly int _pose_id;
        private readonly MyCore.Angle6Radian _ang6;
        private readonly float _time_needed;
        private readonly float _finished_time;

        /// <summary>
        /// The parameter is typed as PtpFillState, so only PTP fill states can create this, though
        /// it is stored and exposed as the interface.
        /// </summary>
        public PtpComputeState(PtpCommands.PtpFillState current_cmd_filled, Frame realtcpFrame, Frame rootFrame, Frame wristFrame, int poseId, MyCore.Angle6Radian ang6, float timeNeeded, float finishedTime)
        {
            _current_cmd_filled = current_cmd_filled;
            _real_tcp_frame = realtcpFrame;
            _pose_id = poseId;
            _ang6 = ang6;
            _time_needed = timeNeeded;
            this._finished_time = finishedTime;
            this._RealRootFrame = rootFrame;
            this._RealWristFrame = wristFrame;
        }

        public override MyCore.ICMDFillState CommandFilled => this._current_cmd_filled;

        public override Frame RealRootFrame => _RealRootFrame;

        public override Frame RealTCPFrame => this._real_tcp_frame;

        public override Frame RealWristFrame => _RealWristFrame;

        public override int PoseId => this._pose_id;

        public override MyCore.Angle6Radian Ang6 => this._ang6;

        public override float TimeNeeded => this._time_needed;

        public override float FinishedTime => this._finished_time;

        /// <summary>
        /// Simulation uses the base behaviour directly, unlike the line state, which passes an
        /// extra frame-shift amount.
        /// </summary>
        public override MyCore.CurrentState GetSimulateStateRobotCmd(MyCore.CMDComputeState cmd_former, float time, float ot)
        {
            return base.GetSimulateStateRobotCmd(cmd_former, time, ot);
        }
    }
}
