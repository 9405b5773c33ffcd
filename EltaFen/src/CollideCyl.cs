using Rhino.Geometry;
using FUCore;

namespace EltaFen
{
    /// <summary>
    /// 碰撞体
    /// </summary>
    public class CollideCyl
    {
        /// <summary>
        /// 轴线
        /// </summary>
        private Line _axisLine;
        /// <summary>
        /// 轴线半径
        /// </summary>
        private double _axisRadius;
        /// <summary>
        /// 轴线
        /// </summary>
        public Line AxisLine { get => _axisLine; set => _axisLine = value; }
        /// <summary>
        /// 轴线半径
        /// </summary>
        public double AxisRadius { get => _axisRadius; set => _axisRadius = value; }
        /// <summary>
        /// 碰撞体
        /// </summary>
        /// <param name="axisline">轴线</param>
        /// <param name="axisradius">半径</param>
        public CollideCyl(Line axisline, double axisradius)
        {
            // Line is a struct, so the axis is a copy and later edits to the caller's line do not
            // move it.
            this.AxisLine = axisline;
            // The radius is stored as given, with no check for zero or negative values.
            this.AxisRadius = axisradius;
        }
    }
}
