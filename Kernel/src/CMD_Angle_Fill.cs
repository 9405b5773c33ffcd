/*
 * Binds a joint-angle command to the robot, frames and motion settings it runs with, and computes
 * the state the robot reaches after it. GetComputedCMD chains from the previous computed state. It
 * keeps that state's real root frame and derives the wrist and TCP frames from the target angles.
 * It times the move as the largest joint change divided by the command's angular velocity.
 */
using MyMath;
using MotionStates;
using System;
using Newtonsoft.Json;

namespace MyCore
{
    public class CMD_Angle_Fill : ICMDFillState
    {
        private readonly CMD_Angle cmd;
        private PureRobot robot;
        private float linv;
        private float zone;
        private string turn;
        private Frame wb;
        private Frame toolframe;
        private Frame rootfr;
        private EAValue eav;
        public CMD_Angle Command { get => cmd; }
        CMD ICMDFillState.Command => cmd;
        public PureRobot Robot { get => robot; set => robot = value; }
        public float LinearVelocity { get => linv; set => linv = value; }
        public float Zone { get => zone; set => zone = value; }
        public string Turn { get => turn; set => turn = value; }
        public Frame WorkBaseFrame { get => wb; set => wb = value; }
        public Frame ToolFrame { get => toolframe; set => toolframe = value; }
        public EAValue ExternalAxisValue => this.eav;

        public Frame RootFrame { get => rootfr; set => rootfr = value; }

        public float AngularVelocity => this.cmd.AngularVelocity;

        /// <summary>
        /// Inherits every setting from the preceding fill, including the external axis value, so a
        /// command placed after another keeps its robot, frames and velocities.
        /// </summary>
        public CMD_Angle_Fill(CMD_Angle cmd, ICMDFillState pcmd)
        {
            this.cmd = cmd;
            this.robot = pcmd.Robot;
            this.linv = pcmd.LinearVelocity;
            this.zone = pcmd.Zone;
            this.turn = pcmd.Turn;
            this.wb = pcmd.WorkBaseFrame;
            this.toolframe = pcmd.ToolFrame;
            this.rootfr = pcmd.RootFrame;
            this.eav = pcmd.ExternalAxisValue;
        }
        /// <summary>
        /// Takes explicit settings; the external axis value is not set here and keeps its default.
        /// </summary>
        public CMD_Angle_Fill(CMD_Angle cmd, PureRobot robot, float movlinv, float zone, string turn, Frame wb, Frame tool, Frame rootfr)
        {
            this.cmd = cmd;
            this.robot = robot;
            this.linv = movlinv;
            this.zone = zone;
            this.turn = turn;
            this.wb = wb;
            this.toolframe = tool;
            this.rootfr = rootfr;
        }

        internal Frame ComputeWorkBaseFrame()
        {
            return this.rootfr;
        }

        private float GetMotionTime(CMDComputeState Prev_CMDComputeState, float motionstarttime)
        {
            Angle6Radian ang6B = this.cmd.JointAngle;
            Angle6Radian ang6A = Prev_CMDComputeState.Ang6;
            float diff = CMD_Common.GetMaxDeltaAng(ang6A, ang6B);
            return diff / this.AngularVelocity;
        }
        private int GetNearestPoseId(Frame rootfr)
        {
            Frame finalwristf = this.robot.GetWristFromAngle(this.cmd.JointAngle, rootfr);
            // get pose id closest to prevt targetrealrootF
            return this.robot.GetPoseIDFromWristAngle(cmd.JointAngle, finalwristf);
        }

        /// <summary>
        /// Example: previous finish time 2, largest joint change 0.6 and angular velocity 0.3 give
        /// time 2 and finish time 4. Under float division, an angular velocity of 0 makes the time
        /// positive infinity, or NaN when no joint moves.
        /// </summary>
        public CMDComputeState GetComputedCMD(CMDComputeState Prev_CMDComputeState)
        {
            GetMotionTime(Prev_CMDComputeState, Prev_CMDComputeState.FinishedTime);
            Frame realrootframe = Prev_CMDComputeState.RealRootFrame;
            int nearestposeid = GetNearestPoseId(realrootframe);
            Angle6Radian ang6rad = this.cmd.JointAngle;
            Frame finalwristf = this.robot.GetWristFromAngle(this.cmd.JointAngle, realrootframe);
            // The TCP is the wrist frame composed with this fill's tool frame, so changing
            // ToolFrame moves the reported TCP but not the joint angles.
            Frame finaltcp = finalwristf * this.toolframe;
            float diff = CMD_Common.GetMaxDeltaAng(Prev_CMDComputeState.Ang6, ang6rad);
            float time = diff / this.AngularVelocity;
            return new FilledComputeState(this,
                realrootframe,
                finaltcp,
                finalwristf,
                nearestposeid,
                time,
                Prev_CMDComputeState.FinishedTime + time
                );
        }
    }

}
