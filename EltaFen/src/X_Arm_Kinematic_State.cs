using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// Kinematic pose of an arm: zero to root, root to tool and the external axes [m], its axis configuration,
    /// and the index of the joint values it belongs to.
    /// </summary>
    public class X_Arm_Kinematic_State
    {
        public Transform Pose_ZeroToRoot_m;
        public Transform Pose_RootToTool_m;
        public Transform[] ExtAxes_m;
        public ArmAxisConfig RobAxisConfig;
        /// <summary>
        /// This stays -1 until the state is tied to a joint value index.
        /// </summary>
        public int Joint_Val_Index = -1;

        /// <param name="rootToTool_and_extAxes_m">root to tool, then the external axes</param>
        public X_Arm_Kinematic_State(Transform pose_ZeroToRoot_m, Transform[] rootToTool_and_extAxes_m, ArmAxisConfig robAxisConfig)
        {
            Pose_ZeroToRoot_m = pose_ZeroToRoot_m;
            // Element 0 must exist. A one-element array gives an empty ExtAxes, not null.
            Pose_RootToTool_m = rootToTool_and_extAxes_m[0];
            ExtAxes_m = new Transform[rootToTool_and_extAxes_m.Length - 1];
            System.Array.Copy(rootToTool_and_extAxes_m, 1, ExtAxes_m, 0, ExtAxes_m.Length);
            RobAxisConfig = robAxisConfig;
        }
    }

    /// <summary>
    /// Axis configuration (pose id) of an arm
    /// </summary>
    public class ArmAxisConfig
    {
        public int Index;
        public ArmAxisConfig(int index) { Index = index; }
    }
}
