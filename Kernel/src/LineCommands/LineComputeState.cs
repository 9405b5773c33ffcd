/*
 * Computed state for a CMD_Line_Fill command, holding the resolved TCP, root and wrist frames,
 * pose id, joint angles, step duration and cumulative finish time, and exposing them through the
 * CMDComputeState overrides. Its simulation step differs from the base: it measures how far the
 * root and wrist frames shifted from the previous state and passes that amount to
 * CurrentState.Get_a_CurrentState.
 */
using MyMath;

namespace LineCommands
{
    class LineComputeState : MyCore.CMDComputeState
    {
        private readonly MyCore.ICMDFillState _current_cmd_filled;
        private readonly MyMath.Frame _real_tcp_frame;
        private readonly int _pose_id;
        private readonly MyCore.Angle6Radian _ang6;
        private readonly float _time_needed;
        private readonly float _finished_time;

        private readonly MyMath.Frame _RealRootFrame;
        private readonly MyMath.Frame _RealWristFrame;

        public LineComputeState(MyCore.CMD_Line_Fill current_cmd_filled, MyMath.Frame realtcpFrame, MyMath.Frame rootFrame, MyMath.Frame wristFrame, int poseId, MyCore.Angle6Radian ang6, float timeNeeded, float finishedTime)
        {
            _current_cmd_filled = current_cmd_filled;
            _real_tcp_frame = realtcpFrame;
            _pose_id = poseId;
            _ang6 = ang6;
            _time_needed = timeNeeded;
            this._finished_time = finishedTime;
            _RealRootFrame = rootFrame;
            _RealWristFrame = wristFrame;
        }

        public override MyCore.ICMDFillState CommandFilled => this._current_cmd_filled;

        public override Frame RealTCPFrame => this._real_tcp_frame;

        public override int PoseId => this._pose_id;

        public override MyCore.Angle6Radian Ang6 => this._ang6;

        public override float TimeNeeded => this._time_needed;

        public override float FinishedTime => this._finished_time;
        public override Frame RealRootFrame => this._RealRootFrame;
        public override Frame RealWristFrame => this._RealWristFrame;

        public override MyCore.CurrentState GetSimulateStateRobotCmd(MyCore.CMDComputeState cmd_former, float time, float ot)
        {
            // Composing the former frame with the inverse of this one leaves the relative offset
            // between them; only its translation part is used below.
            MyMath.Frame diff_root = MyMath.Algebra.Compose(cmd_former.RealRootFrame, MyMath.Algebra.InverseP(this.RealRootFrame));
            MyMath.Frame diff_wrist = MyMath.Algebra.Compose(cmd_former.RealWristFrame, MyMath.Algebra.InverseP(this.RealWristFrame));

            float trans_lentgh = MyMath.Algebra.TranslationLength(MyMath.Algebra.PositionPart(diff_root)) + MyMath.Algebra.TranslationLength(MyMath.Algebra.PositionPart(diff_wrist));

            // The factors multiply to 0.1, so a root shift of 3 and a wrist shift of 2 give a
            // length of 5 and a value of 0.5.
            float nun_deggre_trans = trans_lentgh * 2 * 0.1f * 0.5f;
            return MyCore.CurrentState.Get_a_CurrentState(cmd_former, this, time, ot, nun_deggre_trans);
        }
    }
}
