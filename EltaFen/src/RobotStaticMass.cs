using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// The link frames of an arm placed in the world for the static (not simulated) preview.
    /// </summary>
    public class RobotStaticMass
    {
        public List<Transform> LinkFrames_m { get; private set; } = new List<Transform>();

        /// <param name="accumulate_zero2root2joint_m_list">link frames from the arm's zero</param>
        /// <param name="tsw">zero to world</param>
        public void SetRobotMeshListForStaticMassPreview(List<Transform> accumulate_zero2root2joint_m_list, Transform tsw)
        {
            // Rhino applies the right operand first, so each frame is placed in the zero frame and
            // then moved to the world. If tsw lifts by 500 along Z, every frame rises 500. The
            // list is replaced, not appended to.
            LinkFrames_m = accumulate_zero2root2joint_m_list.Select(t => tsw * t).ToList();
        }
    }

    /// <summary>
    /// The tool placed on the flange for the preview.
    /// </summary>
    public class ToolPreview
    {
        public Transform ToolFrame_m { get; private set; } = Transform.Identity;

        public void Init_Preview(Transform flange_m)
        {
            // The flange transform is stored unchanged as the tool frame.
            ToolFrame_m = flange_m;
        }
    }
}
