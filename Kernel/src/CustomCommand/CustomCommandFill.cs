/*
 * CustomCommandFill pairs a CMD_Custom with motion settings that come either from the preceding
 * fill state or from explicit arguments. It computes the following state without changing the
 * pose. GetComputedCMD takes the joint angles, root, TCP and wrist frames and pose id from the
 * previous CMDComputeState, adds a fixed 0.05 to its finish time, and returns all of these as a
 * CustomCommandComputeState.
 */
using MyCore;
using MyMath;
using CustomCommandState;

namespace CustomCommand
{
    //--------------------------------------------------------
    internal class CustomCommandFill : ICMDFillState
    {
        private readonly CMD_Custom cmd_custom;
        private readonly PureRobot  robot;
        private readonly EAValue    eav;
        private readonly float      angv;
        private readonly float      linv;
        private readonly float      zone;
        private readonly string     turn;
        private readonly Frame      wb;
        private readonly Frame      tool;

        private readonly Frame      rootframe;


        //---------------------------------------------
        public CustomCommandFill(CMD_Custom cmd, ICMDFillState pcmd)
        {
            // Every setting, including external axis value, velocities and zone, passes through
            // from the previous fill state unchanged.
            this.cmd_custom = cmd;

            this.robot      = pcmd.Robot;
            this.eav        = pcmd.ExternalAxisValue;
            this.angv       = pcmd.AngularVelocity;
            this.linv       = pcmd.LinearVelocity;
            this.zone       = pcmd.Zone;
            this.turn       = pcmd.Turn;
            this.wb         = pcmd.WorkBaseFrame;
            this.tool       = pcmd.ToolFrame;
            this.rootframe  = pcmd.RootFrame;
        }

        //---------------------------------------------
        public CustomCommandFill(CMD_Custom cmd, PureRobot robot, EAValue eav, float angv, float linv, float zone, string turn, Frame wb, Frame tool, Frame rootfr)
        {
            // Same settings given as arguments; here eav comes second, unlike in CMD_DigOut_Fill,
            // where it comes after tool.
            this.cmd_custom = cmd;

            this.robot      = robot;
            this.eav        = eav;
            this.angv       = angv;
            this.linv       = linv;
            this.zone       = zone;
            this.turn       = turn;
            this.wb         = wb;
            this.tool       = tool;
            this.rootframe  = rootfr;
        }

        /// <summary>
        /// The interface property returns the base CMD, and GetCommand gives the typed CMD_Custom.
        /// </summary>
        public CMD Command => this.cmd_custom;

        public CMD_Custom GetCommand()
        {
            return this.cmd_custom;
        }

        public PureRobot Robot
        {
            get { return this.robot; }
        }

        public EAValue ExternalAxisValue
        {
            get { return this.eav; }
        }

        public float AngularVelocity
        {
            get { return this.angv; }
        }

        public float LinearVelocity
        {
            get { return this.linv; }
        }

        public float Zone
        {
            get { return this.zone; }
        }

        public string Turn
        {
            get { return this.turn; }
        }

        public Frame WorkBaseFrame
        {
            get { return this.wb; }
        }

        public Frame ToolFrame
        {
            get { return this.tool; }
        }

        /// <summary>
        /// Read-only here, unlike the settable RootFrame of CMD_DigOut_Fill.
        /// </summary>
        public Frame RootFrame { get => rootframe; }

        public Angle6Radian GetAng(CMDComputeState prevcmd)
        {
            return prevcmd.Ang6;
        }
        
        /// <summary>
        /// The pose id is read after the frames, but it comes straight from the previous state and
        /// does not depend on them.
        /// </summary>
        public CMDComputeState GetComputedCMD(CMDComputeState Prev_CMDComputeState)
        {
            Frame wristFrame; 
            Frame tcpFrame;

            Angle6Radian rad = GetAng(Prev_CMDComputeState);
            Frame realROOT = Prev_CMDComputeState.RealRootFrame;
            GetRealTCPFrame(Prev_CMDComputeState, realROOT, out tcpFrame, out wristFrame);
            int poseid = GetPoseId(Prev_CMDComputeState, wristFrame);
            float timeNeeded = GetTimeNeeded();
            float finishTime = GetFinishedTime(Prev_CMDComputeState, timeNeeded);

            return new CustomCommandComputeState(this, wristFrame, tcpFrame, realROOT, poseid, rad, timeNeeded, finishTime);

        }

        public float GetFinishedTime(CMDComputeState prevcmd, float timeneeded)
        {
            // For example, a previous finish of 2.0 plus the 0.05 from GetTimeNeeded gives 2.05.
            return prevcmd.FinishedTime + timeneeded;
        }

        public int GetPoseId(CMDComputeState prevcmd, Frame wristframe)
        {
            return prevcmd.PoseId;
        }

        public void GetRealTCPFrame(CMDComputeState prevcmd, Frame realroot, out Frame tcpframe, out Frame wristframe)
        {
            // Both frames are copied from the previous state, so the custom command leaves the TCP
            // and wrist where they were.
            wristframe = prevcmd.RealWristFrame;
            tcpframe = prevcmd.RealTCPFrame;
        }

        public float GetTimeNeeded()
        {
            // A fixed duration for every custom command, independent of any distance or previous
            // state.
            return 0.05f;
        }
    } //end of class
} //end of namespace
