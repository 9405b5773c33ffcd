using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// The target of a command: the pose to reach, the external axes, the end effector and its pose once stepped.
    /// </summary>
    public class Robtarget
    {
        public MyMath.RigidTransform Pose { get; set; }
        /// <summary>
        /// Commands copied by X_CMD.Copy share this array, so writing into it changes every copy.
        /// </summary>
        public Transform[] ExtAxes { get; set; }
        public EndEffector EndEffector { get; set; }
        public MyMath.RigidTransform EndEffector_Posed { get; set; }
    }
}
