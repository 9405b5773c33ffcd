using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// A named target point: RoboDK item type, index in its set, position and radius
    /// </summary>
    public class ActionPoint
    {
        public string Name;
        public int ItemType;
        public int Index;
        public Point3d point;
        public double Radius;

        public ActionPoint(string name, int itemType, int index, Point3d point, double radius)
        {
            this.Name = name;
            this.ItemType = itemType;
            this.Index = index;
            this.point = point;
            this.Radius = radius;
        }

        /// <summary>
        /// The pose of the point: its position, no rotation
        /// </summary>
        public Pos_XYZ_Euler_ZYX_KUKA GetPoseFromActionPoint()
        {
            // Only the position is carried and all three Euler angles are 0, so name, item type,
            // index and radius play no part in the pose.
            return new Pos_XYZ_Euler_ZYX_KUKA(point.X, point.Y, point.Z, 0, 0, 0);
        }
    }
}
