/*
 * Snapshot of a computed setRoot step, holding the fill state, the forward-kinematics TCP and
 * wrist frames, pose id, unchanged joint angles, fixed duration and cumulative finish time. It has
 * no simulation override, so the base CMDComputeState behaviour applies.
 */
using MyMath;

namespace SetRootComputation
{
    class SetRootComputeState : MyCore.CMDComputeState
    {
        private readonly MyCore.ICMDFillState _current_cmd_filled;
        private readonly Frame _real_tcp_frame;
        private readonly Frame _root_frame;
        private readonly Frame _wrist_frame;
        private readonly int _pose_id;
        private readonly MyCore.Angle6Radian _ang6;
        private readonly float _time_needed;
        private readonly float _finished_time;

        public SetRootComputeState(SetRootCommands.SetRootFillState current_cmd_filled, Frame realtcp, Frame wristFrame, int poseId, MyCore.Angle6Radian ang6, float time_needed, float finished_time)
        {
            this._current_cmd_filled = current_cmd_filled;
            this._real_tcp_frame = realtcp;
            // The root is not a constructor argument; it is read from the setRoot command behind
            // the fill state, so it matches the frame used for the TCP and wrist.
            this._root_frame = current_cmd_filled.GetSetRootCommand().RootFrame;
            this._wrist_frame = wristFrame;
            this._pose_id = poseId;
            this._ang6 = ang6;
            this._time_needed = time_needed;
            this._finished_time = finished_time;
        }

        public override MyCore.ICMDFillState CommandFilled => this._current_cmd_filled;

        public override Frame RealRootFrame => this._root_frame;

        public override Frame RealTCPFrame => this._real_tcp_frame;

        public override Frame RealWristFrame => this._wrist_frame;

        public override int PoseId => this._pose_id;

        public override MyCore.Angle6Radian Ang6 => this._ang6;

        public override float TimeNeeded => this._time_needed;

        public override float FinishedTime => this._finished_time;
    }
}
