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
    }
}
