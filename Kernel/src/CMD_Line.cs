/*
 * CMD_Line is a move to a target pose with a zone and a linear velocity, serialised as a MoveL
 * JSON_CMD. Its fill state takes robot, angular velocity, turn and frames from the preceding fill
 * state, but reads external axis, linear velocity and zone from the command each time.
 * CMD_Line_Fill.GetComputedCMD works from the previous compute state: the TCP frame is the real
 * root times the target frame, and the wrist is the TCP without the tool. The joint angles are
 * solved by the robot, seeded with the previous angles. The time is the TCP travel distance, at
 * least 1, divided by the linear velocity, and it is added to the previous finish time.
 */
using System;

using MyMath;

namespace MyCore
{
    //--------------------------------------------------------
    public class CMD_Line : CMD_Mov_TP
    {
        private   float zone;
        private   float linv;

        public float Zone
        {
            get { return this.zone; }
            set { this.zone = value; }
        }

        public float LinV
        {
            get { return this.linv; }
            set { this.linv = value; }
        }

        //--------------------------------------------------------
        public CMD_Line(EAValue eav, Pose pose, float zone, float linv)
            : base(eav, pose)
        {
            // Zone and linear velocity live here and CMD_Line_Fill reads them back on each access,
            // so a change through Zone or LinV shows up in states computed afterwards.
            this.cmdtype = EnumCMDType.CMD_Tx_Line;
            this.zone    = zone;
            this.linv    = linv;
        }

        public override JSON_CMD ConvertToJSONCMD(int id)
        {
            // Flattens the target pose into six values: the three coordinates of P, then the A, B
            // and C angles in degrees, in that order.
            object[] pose = new object[] { this.TargetPose.P.X, this.TargetPose.P.Y, this.TargetPose.P.Z, this.TargetPose.Ang.A_deg, this.TargetPose.Ang.B_deg, this.TargetPose.Ang.C_deg };
            // The payload names are pose, ea, linv, zone and turn under the type text MoveL, and
            // ea is ExternalAxis.ToData().
            return new JSON_CMD(id, "MoveL", new { pose = pose, ea = this.ExternalAxis.ToData(), linv = this.linv, zone = this.zone, turn = this.Turn });
        }


        public override ICMDFillState GetFilledCMD(ICMDFillState prefillcmd)
        {
            // The new fill state inherits the ambient settings from prefillcmd, while its external
            // axis, linear velocity and zone come from this command.
            return new CMD_Line_Fill(this, prefillcmd);
        }

        public override string ToString()
        {
            // InvariantCulture keeps a decimal point in the numbers whatever the machine's locale,
            // so 0.5 never prints as 0,5.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "O_MovL[{0},({1}),{2} ,{3},{4}]", this.TargetPose.ToArrayString(), 
                                                                 this.ExternalAxis.ToVectorString(), 
                                                                 this.linv, 
                                                                 this.zone, 
                                                                 this.Turn);
        }
    } //end of class


    
    //--------------------------------------------------------
    public class CMD_Line_Fill : ICMDFillState
    {
        private readonly CMD_Line    cmd_line;
        private readonly PureRobot   robot;
        private readonly float       angv;

        private readonly string      turn;
        private readonly Frame       wb;
        private readonly Frame       tool;
        private readonly Frame       rootframe;


        //---------------------------------------------
        public CMD_Line_Fill(CMD_Line cmd, ICMDFillState pcmd)                          
        {                                                                               
            // Only the ambient settings are copied; linear velocity, zone and external axis are
            // not stored, because the properties below read them from the command.
            this.cmd_line   = cmd;                                                      
                                                                                        
            this.robot      = pcmd.Robot;                                               
            this.angv       = pcmd.AngularVelocity;
            this.turn       = pcmd.Turn;                                                
            this.wb         = pcmd.WorkBaseFrame;                                       
            this.tool       = pcmd.ToolFrame;                                           
            this.rootframe  = pcmd.RootFrame;                                           
        }                                                                               

        //---------------------------------------------
        public CMD_Line_Fill(CMD_Line cmd, PureRobot robot, float angv, string turn, Frame wb, Frame tool, Frame rootfr)  
        {                                                                               
            // This form has no parameters for linear velocity, zone or external axis, because
            // those always come from the command.
            this.cmd_line   = cmd;                                                      
                                                                                        
            this.robot      = robot;
            this.angv       = angv;
            this.turn       = turn;                                                     
            this.wb         = wb;                                                       
            this.tool       = tool;                                                     
            this.rootframe  = rootfr;                                                   
        }                                                                               
                                                                                        
        public CMD_Line Command                                                         
        {                                                                               
            get { return this.cmd_line; }                                               
        }                                                                               
        CMD ICMDFillState.Command => this.cmd_line;
        public PureRobot Robot                                                          
        {                                                                               
            get { return this.robot; }                                                  
        }                                                                               
        public EAValue ExternalAxisValue                                                
        {                                                                               
            // Read from the command rather than from the previous fill state, so this command's
            // values become what a following fill state inherits.
            get { return this.cmd_line.ExternalAxis; }                                       
        }                                                                               
                                                                                        
        public float AngularVelocity                                                    
        {                                                                               
            get { return this.angv; }                                                   
        }                                                                               
                                                                                        
        public float LinearVelocity                                                     
        {                                                                               
            get { return this.cmd_line.LinV; }                                          
        }                                                                               
                                                                                        
        public float Zone                                                               
        {                                                                               
            get { return this.cmd_line.Zone; }                                          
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
                                                                                        
        public Frame RootFrame                                                          
        {                                                                               
            get { return this.rootframe; }                                              
        }

        

        /// <summary>
        /// The pose id is taken from the previous state, so a linear move keeps the id of the state
        /// it follows.
        /// </summary>
        public int GetPoseId(CMDComputeState prevcmd, Frame wristframe)
        {
            return prevcmd.PoseId;
        }


        //------------------------------------------------
        internal Angle6Radian GetAng(CMDComputeState prevcmd, Frame wristframe, Frame realRoot, int _poseid)
        {
            // A zero tolerance set goes to the solver, and res starts as the previous joint
            // angles, which are also passed as the solver's seed.
            Ang6EC eps = new Ang6EC(0, 0, 0, 0, 0, 0);
            Angle6Radian res = prevcmd.Ang6;
            // The solver gets the wrist frame and the inverse of the real root frame, and writes
            // its answer into res by ref.
            bool sloveable = this.robot.MOT_SLVDIR_Elmo(wristframe, realRoot.GetInverse(), _poseid, prevcmd.Ang6, eps, ref res);
            if (!sloveable)
            {
                // An unsolvable target raises a plain Exception with no message, which reaches the
                // caller of GetComputedCMD.
                throw new Exception();
            }

            return res;
        }
        //------------------------------------------------
        protected Frame GetRealRootFrame(CMDComputeState prevcmd)
        {
            return prevcmd.RealRootFrame;
        }

        //------------------------------------------------
        protected void GetRealTCPFrame(Frame realroot, out Frame tcpframe)
        {
            // The target pose is given relative to the real root frame, so root times target gives
            // the TCP frame used in the rest of the computation; the order of multiplication
            // matters.
            tcpframe = realroot * cmd_line.TargetPose.ToFrame();
        }

        //------------------------------------------------
        protected void GetRealWristFrame(Frame tcpframe, out Frame wristframe)
        {
            // Removing the tool transform gives the wrist frame, which is what the joint solver
            // takes; this is the inverse of tcp = wrist * tool.
            wristframe = tcpframe * this.tool.GetInverse();
        }


        //------------------------------------------------
        protected float GetTimeNeeded(CMDComputeState prevcmd, Frame realtcp)
        {
            // This is the distance between the previous and new TCP origins. For origins (0,0,0)
            // and (300,400,0) it is 500, and with LinV 250 the move takes 2.
            float len = (prevcmd.RealTCPFrame.Origin - realtcp.Origin).Norm;
            // Short and zero-length moves count as length 1, so a 0.3 move at LinV 250 takes 0.004
            // instead of almost nothing.
            if (len < 1) len = 1;
            // With LinV zero, float division gives infinity rather than throwing.
            return  len / this.cmd_line.LinV;
        }

        //------------------------------------------------
        protected float GetFinishedTime(CMDComputeState prevcmd, float timeneeded)
        {
            // For example, a previous finish of 1.5 plus a needed time of 2 gives 3.5.
            return prevcmd.FinishedTime + timeneeded;
        }

        //----------------------------------------------
        public CMDComputeState GetComputedCMD(CMDComputeState Prev_CMDComputeState)
        {
            Frame realRootFrame;
            Frame realTCPFrame;
            Frame realWristFrame;
            Angle6Radian ang6;
            float zeta = 0;
            float turnz;
            int poseid;
            float timeneeded;
            float finishedtime;

            // The steps run in dependency order: root, then TCP from root, wrist from TCP, pose id
            // and angles from the wrist, and time from the TCP.
            realRootFrame = GetRealRootFrame(Prev_CMDComputeState);

            GetRealTCPFrame(realRootFrame, out realTCPFrame);

            GetRealWristFrame(realTCPFrame, out realWristFrame);

            poseid = GetPoseId(Prev_CMDComputeState, realWristFrame);

            try
            {
                ang6 = GetAng(Prev_CMDComputeState, realWristFrame, realRootFrame, poseid);
            }
            catch
            {

                ang6 = GetAng(Prev_CMDComputeState, realWristFrame, realRootFrame, poseid);

                throw new Exception();
            }


            // Time is measured from the previous TCP position, so the same command takes different
            // times depending on the state it follows.
            timeneeded = GetTimeNeeded(Prev_CMDComputeState, realTCPFrame);

            finishedtime = GetFinishedTime(Prev_CMDComputeState, timeneeded);

            turnz = this.robot.GetTurnZ(realTCPFrame, prevZ: zeta);

            // Frames go in the order TCP, root, wrist here, unlike DigOutComputeState, whose
            // constructor takes the wrist first.
            return new LineCommands.LineComputeState(this, realTCPFrame, realRootFrame, realWristFrame, poseid, ang6, timeneeded, finishedtime);

        }
    } //end of class

} //end of namespace
