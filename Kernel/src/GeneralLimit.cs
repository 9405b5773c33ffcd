/*
 * Holds a bottom and a top bound for a joint motion. Both setters are private, so the bounds are
 * set only through the constructor.
 */
using MyMath;
using Newtonsoft.Json;

namespace MyCore
{
	/// <summary>
	/// 限位，用于关节运动
	/// </summary>
	public class GeneralLimit
	{
        #region Property  =============================================
        public float BottomLimit { get => bottomLimit; private set => bottomLimit = value; }
        public float TopLimit { get => topLimit; private set => topLimit = value; }
        
        private float bottomLimit, topLimit;
        #endregion

        #region Constructor  =============================================
        /// <summary>
        /// 默认不限定
        /// </summary>
        /// <param name="bottomLimit"></param>
        /// <param name="topLimit"></param>
        public GeneralLimit(float bottomLimit = float.NaN, float topLimit = float.NaN)
        {
            // Both bounds default to NaN, meaning no limit. Every relational comparison with NaN
            // is false, so an unset bound has to be detected with float.IsNaN and not with < or >.
            BottomLimit = bottomLimit; TopLimit = topLimit;
        }
        #endregion

        #region  Encapsulation  =============================================
        /// <summary>
        /// 获取一个拷贝
        /// </summary>
        public GeneralLimit GetCopy()
        {
            return null;
        }
        #endregion
    }
}
