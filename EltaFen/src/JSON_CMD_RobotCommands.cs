using MyCore;
using MyMath;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// The JSON_CMD of a SetRootFrameCommand: the kernel's setRoot command (root_frame, EAV), as CMD_SetRoot writes it.
    /// </summary>
    public class JSON_CMD_SetRootFrameCommand : JSON_CMD
    {
        public JSON_CMD_SetRootFrameCommand(SetRootFrameCommand cmd, int id)
        {
            Plane p = cmd.root_frame;
            // The X and Y axes go in as direction vectors, not as points on the plane, each passed
            // through Point3d only to reach ToVec3f.
            Frame root = new Frame(new Point3d(p.Origin).ToVec3f(), new Point3d(p.XAxis).ToVec3f(), new Point3d(p.YAxis).ToVec3f());
            cmd_name = "setRoot";
            // ToKernelEAValue turns missing external axes into zeros, so EAV is always written.
            arg = new JObject { { "EAV", cmd.ExternalAxis.ToKernelEAValue().ToJSON() }, { "root_frame", root.ToValueArrayString() } };
            Id = id;
        }
    }

    /// <summary>
    /// The JSON_CMD of a SetToolCommand. The kernel has no tool command: the tool change goes to it as its CUSTOM
    /// command, the program text of the SetToolCommand (tool id and TCP frame).
    /// </summary>
    public class JSON_CMD_SetToolCommand : JSON_CMD
    {
        public JSON_CMD_SetToolCommand(SetToolCommand cmd, int id)
        {
            cmd_name = "CUSTOM";
            // The kernel gets SetToolCommand.ToString as it stands, so changing that text changes
            // what runs.
            movcmdstring = cmd.ToString();
            Id = id;
        }
    }

    internal static class JSON_CMD_Values
    {
        /// <summary>the kernel's external-axis values of a command's EAValue (none set: zeros, as the kernel's default)</summary>
        public static MyCore.EAValue ToKernelEAValue(this EAValue e)
        {
            // A null EAValue gives the kernel's default. Otherwise the four values are narrowed
            // from double to float.
            return e == null ? new MyCore.EAValue() : new MyCore.EAValue((float)e.e1, (float)e.e2, (float)e.e3, (float)e.e4);
        }
    }
}
