/*
 * Abstract base for an external axis. It carries a rotate flag and five interval limits, G0 to G4,
 * exposed as virtual properties that derived types may override.
 */
using MyMath;
using Newtonsoft.Json;

namespace MyCore
{
	/// <summary>
	/// 唯一外部轴，标记是否战立，定义自由度方向：绝对平移，现对平移，绝对耦合旋转，现对耦合旋转，只处理与外部轴有关的耦合，不牵扯机器人本体
	/// </summary>
	public abstract class ExternalAxis
	{
        #region Property  =============================================
		/// <summary>
		/// This is a public field rather than a property like the limits, so it is read and written
		/// directly and cannot be overridden.
		/// </summary>
		public bool IsRotate;

        private Intvl g0Limit, g1Limit, g2Limit, g3Limit, g4Limit;

        public virtual Intvl G0Limit { get => default(Intvl); set { } }
        public virtual Intvl G1Limit { get => default(Intvl); set { } }
        public virtual Intvl G2Limit { get => default(Intvl); set { } }
        public virtual Intvl G3Limit { get => default(Intvl); set { } }
        public virtual Intvl G4Limit { get => default(Intvl); set { } }
        #endregion

        #region Constructor  =============================================

        /// <summary>
        /// The constructor is protected, so only derived types can create an instance.
        /// </summary>
        protected ExternalAxis() { }
        #endregion
 }
}
