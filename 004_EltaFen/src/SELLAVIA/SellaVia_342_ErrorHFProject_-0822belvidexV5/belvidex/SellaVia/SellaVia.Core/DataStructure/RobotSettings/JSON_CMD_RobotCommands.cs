using System;
using MyCore;

namespace EltaFen
{
    /// <summary>
    /// The JSON_CMD of a SetRootFrameCommand: the kernel's setRoot command (root_frame, EAV).
    /// </summary>
    public class JSON_CMD_SetRootFrameCommand : JSON_CMD
    {
        public JSON_CMD_SetRootFrameCommand(SetRootFrameCommand cmd, int id)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The JSON_CMD of a SetToolCommand: the tool id and its TCP frame.
    /// </summary>
    public class JSON_CMD_SetToolCommand : JSON_CMD
    {
        public JSON_CMD_SetToolCommand(SetToolCommand cmd, int id)
        {
            throw new NotImplementedException();
        }
    }
}
