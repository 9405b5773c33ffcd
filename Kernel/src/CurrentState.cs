using MyMath;

namespace MyCore
{
    /// <summary>
    /// 角度 和 坐标框架 一起，代表了当前的状态
    /// </summary>
    public class CurrentState
    {
        #region Constructor  =============================================
        /// <summary>
        /// 当前状态全部初始化
        /// </summary>
        /// <param name="ang"></param>
        /// <param name="rroot"></param>
        /// <param name="rtcp"></param>
        /// <param name="time"></param>
        public CurrentState(Angle6Radian ang, Frame rroot, Frame rtcp, float time){ Ang = ang; RealRootFrame = rroot; RealTCPFrame = rtcp; CurrentTime = time; }
        /// <summary>
        /// Leaves RealRootFrame and CurrentTime at their defaults.
        /// </summary>
        public CurrentState(Angle6Radian ang, Frame rtcp, MoveState state) { Ang = ang; RealTCPFrame = rtcp; State = state; }

        /// <summary>
        /// state of a line move at local time (time + ot): the TCP on the line, the angles solved near the former state's
        /// </summary>
        public static CurrentState Get_a_CurrentState(CMDComputeState former, CMDComputeState now, float time, float ot, float transLength)
        {
            // p is the fraction of the move done, clamped to [0,1]; a zero-time move goes straight
            // to 1. E.g. TimeNeeded 2 s, time 0.5, ot 0.5 gives p 0.5.
            float p = now.TimeNeeded > 0 ? System.Math.Min(System.Math.Max((time + ot) / now.TimeNeeded, 0), 1) : 1;
            Frame tcp = CMD_Common.GetLineCmdTCPByLocalPercent(former, now.RealTCPFrame, p);
            Angle6Radian ang = former.Ang6;
            // ang is passed by ref and overwritten with the solution; tool removed from the TCP
            // gives the flange target.
            if (!now.Robot.MOT_SLVDIR_Elmo(tcp * now.ToolFrame.GetInverse(), now.RealRootFrame.GetInverse(), now.PoseId, former.Ang6, new Ang6EC(0, 0, 0, 0, 0, 0), ref ang))
                throw new System.ArgumentException("line point out of the robot's reach");
            // CurrentTime is absolute, the former's finish time plus the local time.
            return new CurrentState(ang, now.RealRootFrame, tcp, former.FinishedTime + time + ot);
        }
        #endregion
        /// <summary>
        /// 
        /// </summary>
        public Angle6Radian Ang;
        /// <summary>
        /// 
        /// </summary>
        public Frame RealTCPFrame, RealRootFrame;
        public float CurrentTime;
        public MoveState State;
    }

    public enum MoveState
    {
        Moving
    }
}
