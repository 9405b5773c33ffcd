/*
 * DigOutComputeState is an immutable record of the state after a CMD_DigOut. It holds the fill
 * state that produced it, the real root, TCP and wrist frames, the pose id, the joint angles, and
 * the time needed and finish time. It returns each of these unchanged through the CMDComputeState
 * overrides.
 */
using MyCore;
using MyMath;

namespace DigOutCommandState
{
    //--------------------------------------------------------
    internal class DigOutComputeState : CMDComputeState
    {
        /// <summary>
        /// Stored as ICMDFillState so CommandFilled returns it without a cast.
        /// </summary>
        private readonly ICMDFillState thecmd;
        private readonly Frame realwristframe;
        private readonly Frame realtcpframe;
        private readonly Frame realrootframe;
        private readonly int poseid;
        private readonly Angle6Radian ang6;
        private readonly float timeNeeded;
        private readonly float finishedTime;
        
        /// <summary>
        /// Only a CMD_DigOut_Fill can be passed in. The frames come in the order wrist, TCP, root,
        /// so a swapped argument still compiles but labels them wrongly.
        /// </summary>
        public DigOutComputeState(CMD_DigOut_Fill cmdfill, Frame wrist, Frame tcp, Frame root, int poseid, Angle6Radian ang6, float timeNeeded, float fishedTime)
        {
            this.thecmd             = cmdfill;
            this.realrootframe      = root;
            this.realtcpframe       = tcp;
            this.realwristframe     = wrist;
            this.poseid             = poseid;
            this.ang6               = ang6;
            this.timeNeeded         = timeNeeded;
            this.finishedTime       = fishedTime;
        }


        public override ICMDFillState CommandFilled => thecmd;

        public override Frame RealRootFrame => realrootframe;

        public override Frame RealTCPFrame => realtcpframe;

        public override Frame RealWristFrame => realwristframe;

        public override int PoseId => poseid;

        public override Angle6Radian Ang6 => ang6;

        public override float TimeNeeded => timeNeeded;

        public override float FinishedTime => finishedTime;
    } //end of class
} //end of namespace
