/*
 * Resolves a PTP command against the state before it. GetComputedCMD places the target pose in the
 * previous basis frame and keeps the previous root frame. It then solves inverse kinematics for
 * the joint angles, derives the wrist frame from them, and sizes the duration from the largest
 * joint change scaled by the angular velocity. The resulting PtpComputeState carries the
 * cumulative finish time forward.
 */
using MyMath;

namespace PtpCommands
{
    internal class PtpFillState : MyCore.ICMDFillState
    {
        private readonly MyCore.CMD_PTP _cmd_PTP;
        private readonly MyCore.PureRobot _robot;
        private readonly float _AngV;
        private readonly float _Zone;
        private readonly Frame _root;
        private readonly Frame _Tool;
        private readonly Frame _wobj;

        /// <summary>
        /// Chaining constructor: robot, frames and zone carry over from the previous fill state,
        /// while angular velocity comes from the command.
        /// </summary>
        public PtpFillState(MyCore.CMD_PTP cmd_PTP, MyCore.ICMDFillState prev_cmdfill)
        {
            _root = prev_cmdfill.RootFrame;
            _Tool = prev_cmdfill.ToolFrame;
            _wobj = prev_cmdfill.WorkBaseFrame;
            _cmd_PTP = cmd_PTP;
            _robot = prev_cmdfill.Robot;
            _AngV = cmd_PTP.AngV;
            _Zone = prev_cmdfill.Zone;
        }

        public PtpFillState(MyCore.CMD_PTP cmd_PTP, MyCore.PureRobot robot, float angv,float zone, Frame root, Frame tool, Frame wobj)
        {
            _cmd_PTP = cmd_PTP;
            _robot = robot;
            _AngV = angv;
            _root = root;
            _Tool = tool;
            _wobj = wobj;
            _Zone = zone;
        }

        public MyCore.CMD_PTP GetPtpCommand()
        {
            return _cmd_PTP;
        }

        public MyCore.PureRobot Robot => _robot;

        public MyCore.CMD Command => _cmd_PTP;

        public float LinearVelocity => 0;

        public float Zone => _Zone;

        public Frame WorkBaseFrame => _wobj;

        public Frame ToolFrame => _Tool;

        public Frame RootFrame => _root;

        public MyCore.EAValue ExternalAxisValue => _cmd_PTP.ExternalAxis;

        public float AngularVelocity => _AngV;

        public string Turn => _cmd_PTP.Turn;

        public void ComputeAngleAndPose(MyCore.CMDComputeState prefilled_cmd, Frame rootf, Frame p_tcp, out MyCore.Angle6Radian ang, out int poseId)
        {
            poseId = _cmd_PTP.PoseId;
            ang = _cmd_PTP.GetAngleInRadiusElementFromTCP(Robot, ToolFrame, rootf, p_tcp, poseId);
        }

        public MyCore.CMDComputeState GetComputedCMD(MyCore.CMDComputeState prefilled_cmd)
        {
            Frame p_tcp = ComputeFrame(prefilled_cmd) * _cmd_PTP.TargetPose.ToFrame();
            Frame rootf;
            Frame wrist;
            ComputeFrames(prefilled_cmd, p_tcp, out rootf, out wrist);
            MyCore.Angle6Radian ik;
            int poseId;
            // Inverse kinematics is solved against the previous root frame, matching rootf from
            // ComputeFrames, since a PTP move does not change the root.
            ComputeAngleAndPose(prefilled_cmd, prefilled_cmd.RealRootFrame, p_tcp, out ik, out poseId);
            float time_needed = ComputeTime(prefilled_cmd, MyCore.Angle6Radian.GetMaximalAngleDelta(prefilled_cmd.Ang6, ik));
            return new PtpComputation.PtpComputeState(this, p_tcp, rootf, wrist, poseId, ik, time_needed, ComputeFinishedTime(prefilled_cmd, ik));
        }

        public float ComputeTime(MyCore.CMDComputeState prefilled_cmd, float maximal_angle_delta)
        {
            // Example: a largest joint change of 0.5 at AngularVelocity 10 gives 3000 × 0.5 / 10 =
            // 150. With AngularVelocity 0 the float division yields infinity, or NaN when the
            // change is also 0.
            return 3000f * maximal_angle_delta * (1 / AngularVelocity);
        }

        public Frame ComputeFrame(MyCore.CMDComputeState cmdFilled)
        {
            return cmdFilled.BasisFrame;
        }

        public void ComputeFrames(MyCore.CMDComputeState prefilled_cmd, Frame p_tcp, out Frame rootf, out Frame wrist)
        {
            // This is the same IK call as ComputeAngleAndPose, used here only to place the wrist
            // for the unchanged root.
            var ik = _cmd_PTP.GetAngleInRadiusElementFromTCP(Robot, ToolFrame, prefilled_cmd.RealRootFrame, p_tcp, _cmd_PTP.PoseId);
            rootf = prefilled_cmd.RealRootFrame;
            wrist = MyCore.CMD_Common.GetWristFromAngle(Robot, ik, rootf);
        }

        public float ComputeFinishedTime(MyCore.CMDComputeState prefilled_cmd, MyCore.Angle6Radian ang)
        {
            // Finish time accumulates: a previous finish of 400 plus a 150 step gives 550.
            return ComputeTime(prefilled_cmd, MyCore.Angle6Radian.GetMaximalAngleDelta(prefilled_cmd.Ang6, ang)) + prefilled_cmd.FinishedTime;
        }
    }
}
