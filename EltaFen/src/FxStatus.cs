using System;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// The kinematic state of an arm
    /// </summary>
    public static class FxStatus
    {
        /// <summary>
        /// The kinematic state of <paramref name="arm"/> after its last GetArmTrfmSequence, with <paramref name="transformCount"/> transforms from the root (tool and external axes) and the axis configuration <paramref name="axisConfig"/>
        /// </summary>
        public static X_Arm_Kinematic_State GetStatus(ArmXD arm, int transformCount, int axisConfig)
        {
            // Maps between the arm's Root plane and world XY. Its inverse below is used to express
            // the tool relative to the root.
            Transform zeroToRoot_m = Transform.ChangeBasis(arm.RobeToolFrameState.Root, Plane.WorldXY);
            zeroToRoot_m.TryGetInverse(out Transform rootToZero_m);
            Plane tcp_mm = arm.ArmOpt.CalPlane;
            // CalPlane is in millimetres. Only the origin is scaled to metres, because the axes
            // are directions. An origin of (250, 0, 1200) mm becomes (0.25, 0, 1.2) m.
            Plane tcp_m = new Plane(new Point3d(tcp_mm.OriginX * 0.001, tcp_mm.OriginY * 0.001, tcp_mm.OriginZ * 0.001), tcp_mm.XAxis, tcp_mm.YAxis);
            // root to tool, then the external axes (the arm's joints before the six arm joints: root and column)
            Transform[] rootToTool_and_extAxes_m = new Transform[transformCount];
            // Slot 0 holds the root-to-tool transform. Slot i holds the DHM of joint i-1.
            // transformCount must be at least 1.
            rootToTool_and_extAxes_m[0] = rootToZero_m * Transform.ChangeBasis(tcp_m, Plane.WorldXY);
            for (int i = 1; i < transformCount; i++) rootToTool_and_extAxes_m[i] = arm.Joints_space_m_rad[i - 1].DHM;
            return new X_Arm_Kinematic_State(zeroToRoot_m, rootToTool_and_extAxes_m, new ArmAxisConfig(axisConfig));
        }
    }
}
