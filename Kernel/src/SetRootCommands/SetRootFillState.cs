/*
 * Resolves a setRoot command against the state before it. No joint moves: the previous joint
 * angles are kept, and forward kinematics recomputes the TCP and wrist frames relative to the
 * command's new root frame. The pose id is derived from those same angles, and the step lasts a
 * fixed 10, which the cumulative finish time adds to the previous one.
 */
namespace SetRootCommands
{
    internal class SetRootFillState : MyCore.ICMDFillState
    {
        private readonly MyCore.CMD_SetRoot _cmd_setRoot;
        private readonly MyCore.PureRobot _pureRobot;
        private readonly MyCore.EAValue _eav;
        private readonly float _ang_v;
        private readonly float _lin_v;
        private readonly float _zone;
        private readonly string _turn;
        private readonly MyMath.Frame _root;
        private readonly MyMath.Frame _Tool;
        private readonly MyMath.Frame _wb;

        /// <summary>
        /// Chaining constructor: every motion setting and frame, including the work base, is copied
        /// from the previous fill state; only the root is replaced, through RootFrame.
        /// </summary>
        public SetRootFillState(MyCore.CMD_SetRoot cmd_setRoot, MyCore.ICMDFillState prev_cmdfill)
        {
            this._cmd_setRoot = cmd_setRoot;
            _ang_v = prev_cmdfill.AngularVelocity;
            _turn = prev_cmdfill.Turn;
            _lin_v = prev_cmdfill.LinearVelocity;
            _zone = prev_cmdfill.Zone;
            _pureRobot = prev_cmdfill.Robot;
            _eav = prev_cmdfill.ExternalAxisValue;
            _root = prev_cmdfill.RootFrame;
            _Tool = prev_cmdfill.ToolFrame;
            _wb = prev_cmdfill.WorkBaseFrame;
        }

        /// <summary>
        /// This constructor takes no work-base frame, so WorkBaseFrame returns the field's default.
        /// </summary>
        public SetRootFillState(MyCore.CMD_SetRoot cmd_setRoot, MyCore.PureRobot pureRobot, MyCore.EAValue eav, float ang_v, float lin_v, float zone, string turn, MyMath.Frame root, MyMath.Frame toolc)
        {
            this._cmd_setRoot = cmd_setRoot;
            _eav = eav;
            _ang_v = ang_v;
            _lin_v = lin_v;
            _root = root;
            _Tool = toolc;
            _zone = zone;
            _turn = turn;
            _pureRobot = pureRobot;
        }

        public MyCore.CMD_SetRoot GetSetRootCommand()
        {
            return this._cmd_setRoot;
        }

        public MyCore.PureRobot Robot => this._pureRobot;

        public MyCore.CMD Command => this._cmd_setRoot;

        public MyCore.EAValue ExternalAxisValue => this._eav;

        public float AngularVelocity => this._ang_v;

        public float LinearVelocity => this._lin_v;

        public float Zone => this._zone;

        public string Turn => this._turn;

        /// <summary>
        /// Reads the command's frame rather than the stored _root, so the root reported here is the
        /// one this command sets.
        /// </summary>
        public MyMath.Frame RootFrame => this._cmd_setRoot.RootFrame;

        public MyMath.Frame WorkBaseFrame => _wb;

        public MyMath.Frame ToolFrame => _Tool;

        public MyCore.Angle6Radian ComputeAng6(MyCore.CMDComputeState Position_before)
        {
            return Position_before.Ang6 ;
        }

        public MyCore.CMDComputeState GetComputedCMD(MyCore.CMDComputeState prefilled_cmd)
        {
            MyMath.Frame real_tcp;
            MyMath.Frame real_wrist;
            ComputeFrames(prefilled_cmd, _cmd_setRoot.RootFrame, out real_tcp, out real_wrist);
            // Argument order matters: the compute state's constructor takes TCP before wrist, and
            // it reads the root frame from this fill state's command itself.
            return new SetRootComputation.SetRootComputeState(this, real_tcp, real_wrist, ComputePoseId(prefilled_cmd), ComputeAng6(prefilled_cmd), ComputeDuration(), ComputeFinishedTime(prefilled_cmd));
        }

        public void ComputeFrames(MyCore.CMDComputeState prefilled_cmd, MyMath.Frame root_frame, out MyMath.Frame real_tcp, out MyMath.Frame real_wrist)
        {
            // Uses prefilled_cmd.Ang6, the same angles ComputeAng6 returns, so frames, pose id and
            // angles stay consistent.
            MyCore.CMD_Common.GetTCPFromAngle(Robot, prefilled_cmd.Ang6, ToolFrame, root_frame, out real_tcp, out real_wrist);
        }

        public int ComputePoseId(MyCore.CMDComputeState prefilled_cmd)
        {
            return Robot.CalcPoseConfig(ComputeAng6(prefilled_cmd));
        }

        public float ComputeDuration()
        {
            return 10;
        }

        public float ComputeFinishedTime(MyCore.CMDComputeState prefilled_cmd)
        {
            // Example: a previous finish time of 250 gives 260.
            return ComputeDuration() + prefilled_cmd.FinishedTime;
        }
    }
}
