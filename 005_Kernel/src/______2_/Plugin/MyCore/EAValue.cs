using Newtonsoft.Json;
using MyMath;

namespace MyCore
{
    /// <summary>
    /// 用于变位机的四个关节值
    /// </summary>
    public struct EAValue
    {
        
        #region Constructor  =============================================
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="e1"></param>
        /// <param name="e2"></param>
        /// <param name="e3"></param>
        /// <param name="e4"></param>
        public EAValue(float e1, float e2, float e3, float e4) : this()
        { }
        #endregion

        #region Property  =============================================
        public float E1 { get => 0; set { } }
        public float E2 { get => 0; set { } }
        public float E3 { get => 0; set { } }
        public float E4 { get => 0; set { } }
        /// <summary>
        /// 
        /// </summary>
        private float e1, e2, e3, e4;
        #endregion
    }

    public class EAValueRoot
    {
        #region Property  =============================================
        private EAValue value;
        private Frame rootFrame;
        public EAValue EaV { get => default(EAValue); set { } }
        public Frame RootFrame { get => default(Frame); set { } }
        #endregion

        #region  Constructor  =============================================
        /// <summary>
        /// 
        /// </summary>
        /// <param name="eav"></param>
        /// <param name="rootframe"></param>
        public EAValueRoot(EAValue eav, Frame rootframe) { EaV = eav; RootFrame = rootframe; }
        #endregion
    }
}
