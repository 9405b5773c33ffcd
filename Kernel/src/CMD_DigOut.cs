/*
 * CMD_DigOut holds a port name and a boolean value, turns them into a JSON_CMD, and through
 * GetFilledCMD pairs itself with the settings of the preceding fill state in a CMD_DigOut_Fill.
 * The fill state's GetComputedCMD then builds a DigOutComputeState from the previous compute
 * state. It carries over the joint angles, pose id and root, TCP and wrist frames unchanged and
 * only moves the finish time forward by a fixed 0.05. A fill state needs a previous fill state or
 * explicit settings, and computing needs the previous compute state.
 */
using MyMath;
using DigOutCommandState;

namespace MyCore
{
    //--------------------------------------------------------
    public class CMD_DigOut : CMD
    {
        private   string   portname;
        private   bool     portvalue;

        public string PortName
        {
            get => portname;
            set => portname = value;
        }

        public bool PortValue
        {
            get => portvalue;
            set => portvalue = value;
        }

        //--------------------------------------------------------
        public CMD_DigOut(string portname, bool portvalue)
        {
            // The command type is fixed at construction, but the port name and value can change
            // later through PortName and PortValue. ConvertToJSONCMD and ToString read whatever
            // values are current.
            this.cmdtype = EnumCMDType.CMD_Rx_WriteDO;
            this.portname   = portname;
            this.portvalue  = portvalue;
        }

        public override JSON_CMD ConvertToJSONCMD(int id)
        {
            // The payload is an anonymous object with members named port and value, under the type
            // text CMD_Rx_WriteDO and the caller's id. For example, port "X1" with true gives {
            // port = "X1", value = true }.
            return new JSON_CMD(id, "CMD_Rx_WriteDO", new { port = this.portname, value = this.portvalue });
        }

        public override ICMDFillState GetFilledCMD(ICMDFillState prefillcmd)
        {
            // Robot, velocities, zone, turn, frames, external axis value and root frame all pass
            // through from prefillcmd unchanged, so the next command inherits the same settings.
            return new CMD_DigOut_Fill(this, prefillcmd);
        }

        public override string ToString()
        {
            return string.Format("O_MovL[{0},{1}]", this.portname, this.portvalue);
        }
    } //end of class

    
    //--------------------------------------------------------
    public class CMD_DigOut_Fill : ICMDFillState
    {
        private readonly CMD_DigOut cmd;
        private readonly PureRobot  robot;
        private readonly EAValue    eav;
        private readonly float      angv;
        private readonly float      linv;
        private readonly float      zone;
        private readonly string     turn;
        private readonly Frame      wb;
        private readonly Frame      tool;

        /// <summary>
        /// The only field not marked readonly; the RootFrame setter can replace it after
        /// construction.
        /// </summary>
        private       Frame      rootframe;


        //---------------------------------------------
        public CMD_DigOut_Fill(CMD_DigOut cmd, ICMDFillState pcmd)
        {
            // Every setting is copied from the previous fill state, including external axis value,
            // linear velocity and zone, so this command adds no motion settings of its own.
            this.cmd = cmd;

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
        public CMD_DigOut_Fill(CMD_DigOut cmd, PureRobot robot, float angv, float linv, float zone, string turn, Frame wb, Frame tool, EAValue eav, Frame rootfr)
        {
            // Takes the same settings as arguments; note that eav comes after tool here, not in
            // field order.
            this.cmd = cmd;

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

        public CMD_DigOut Command =>  this.cmd;
        /// <summary>
        /// Explicit interface implementation: callers through ICMDFillState get the base CMD, while
        /// direct callers get the typed CMD_DigOut.
        /// </summary>
        CMD ICMDFillState.Command => this.cmd;

        public PureRobot Robot => this.robot;

        public EAValue ExternalAxisValue => this.eav;

        public float AngularVelocity => this.angv;

        public float LinearVelocity => this.linv;

        public float Zone => this.zone;

        public string Turn => this.turn;

        public Frame WorkBaseFrame => this.wb;

        public Frame ToolFrame => this.tool;

        public Frame RootFrame { get => rootframe; set => rootframe = value; }

        public Angle6Radian GetAng(CMDComputeState prevcmd)
        {
            return prevcmd.Ang6;
        }
        
        /// <summary>
        /// Angles, pose id, root, TCP and wrist frames all come from the previous state, so the
        /// computed state keeps the same pose and only time advances.
        /// </summary>
        public CMDComputeState GetComputedCMD(CMDComputeState Prev_CMDComputeState)
        {
            Frame wristFrame; 
            Frame tcpFrame;

            Angle6Radian rad = GetAng(Prev_CMDComputeState);
            int poseid = GetPoseId(Prev_CMDComputeState);
            Frame realROOT = GetRealRootFrame(Prev_CMDComputeState);
            GetRealTCPFrame(Prev_CMDComputeState, realROOT, out tcpFrame, out wristFrame);
            float timeNeeded = GetTimeNeeded();
            float finishTime = GetFinishedTime(Prev_CMDComputeState);

            return new DigOutComputeState(this, wristFrame, tcpFrame, realROOT, poseid, rad, timeNeeded, finishTime);

        }

        public float GetFinishedTime(CMDComputeState prevcmd)
        {
            // The fixed duration is added to the previous finish; a previous finish of 3.5 gives
            // 3.55.
            return prevcmd.FinishedTime + GetTimeNeeded();
        }

        public int GetPoseId(CMDComputeState prevcmd)
        {
            return prevcmd.PoseId;
        }
                
        public Frame GetRealRootFrame(CMDComputeState prevcmd)
        {
            return prevcmd.RealRootFrame;
        }

        public void GetRealTCPFrame(CMDComputeState prevcmd, Frame realroot, out Frame tcpframe, out Frame wristframe)
        {
            // Both frames are taken as they were in the previous state instead of being derived
            // from realroot.
            wristframe = prevcmd.RealWristFrame;
            tcpframe = prevcmd.RealTCPFrame;
        }

        public float GetTimeNeeded()
        {
            // A constant duration for every call, independent of the previous state or the port.
            return 0.05f;
        }
    } //end of class
} //end of namespace
