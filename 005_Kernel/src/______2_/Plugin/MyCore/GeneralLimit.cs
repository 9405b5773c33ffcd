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
        public float BottomLimit { get => 0; private set { } }
        public float TopLimit { get => 0; private set { } }
        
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
