/*
 * Holds one part of an external axis: a direction vector, plus properties for the value index,
 * limit, coupling, rotation and rotation origin.
 */
using MyMath;

namespace MyCore
{
	/// <summary>
	/// 关节运动唯一外部轴中的单个部分，自定义的可以转换为机器人
	/// </summary>
	public class CustomtransformExternalPart
	{
        #region Property  =============================================

        //Vec3f原始方向，但不是最终方向
        private Vec3f direction;
        //是第几个值
        private int valueID;
        //上下限
        private Intvl valueLimit;
        //只支持旋转，关节必定耦合过来
        private bool isCoupling = true, isRotate = true;
        //旋转原点
        private Point rotateOrigin;

        /// <summary>
        /// Direction is the only property here that reads and writes its backing field, so a value
        /// set through it is the value read back.
        /// </summary>
        public Vec3f Direction { get => direction; set => direction = value; }
        public int ValueID { get => 0; set { } }
        public Intvl ValueLimit { get => default(Intvl); set { } }
        public bool IsCoupling { get => true; set { } }
        public bool IsRotate { get => true; set { } }
        public Point RotateOrigin { get => null; set { } }

        #endregion

    }
}
