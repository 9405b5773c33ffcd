/*
 * Commands that set the arm's root frame from a Rhino plane, or select a tool by id together with
 * its TCP frame. Each one turns into its matching JSON command under an id given by the caller,
 * and copies itself through reflection. The KUKA, ABB and UR subclasses only pass their arguments
 * to the base and change how the command prints.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using MyCore;
using MyMath;
using Newtonsoft.Json;
using Rhino.Geometry;
using System.Runtime.CompilerServices;
namespace EltaFen
{
    public class SetRootFrameCommand : RobotCmd
    {
        internal Plane root_frame;
        public SetRootFrameCommand(Plane rootframe)
        {
            this.root_frame = rootframe;
        }

        public override JSON_CMD ConvetToJSONCMD(int id)
        {
            return new JSON_CMD_SetRootFrameCommand(this, id);
        }

        public override RobotCmd DeepCopy()
        {
            // GetType() makes the copy the same runtime subclass, and CreateInstance picks the
            // public constructor taking one Plane, which every subclass here has. Plane is a
            // struct, so the copy holds its own value.
            return (RobotCmd)System.Activator.CreateInstance(GetType(), this.root_frame);
        }

        public override string ToString()
        {
            return $"SetRootFrame of  {root_frame.ToString()}";
        }
    }

    public class SetRootFrameCommandKUKA : SetRootFrameCommand
    {
        public SetRootFrameCommandKUKA(Plane rootframe) : base(rootframe) { }

        public override string ToString()
        {
            return $"SetRootFrame of  {root_frame.ToString()}";
        }
    }
    public class SetRootFrameCommandABB : SetRootFrameCommand
    {
        public SetRootFrameCommandABB(Plane rootframe) : base(rootframe) { }

        public override string ToString()
        {
            return $"SetRootFrame of  {root_frame.ToString()}";
        }
    }
    public class SetRootFrameCommandUR : SetRootFrameCommand
    {
        public SetRootFrameCommandUR(Plane rootframe) : base(rootframe) { }

        public override string ToString()
        {
            return $"SetRootFrame of  {root_frame.ToString()}";
        }
    }



    public class SetToolCommand : RobotCmd
    {
        private int tools_id;
        private Frame _tcp;
        /// <summary>
        /// The constructor assigns through these virtual properties, so an override in a subclass
        /// already runs during base construction.
        /// </summary>
        public virtual int Id { get { return tools_id; } set => tools_id = value; }
        public virtual Frame TCP { get { return _tcp; } set => _tcp = value; }

        public SetToolCommand(int id, Frame tcp)
        {
            this.Id = id;
            this.TCP = tcp;
        }
        public override JSON_CMD ConvetToJSONCMD(int id)
        {
            return new JSON_CMD_SetToolCommand(this, id);
        }

        public override RobotCmd DeepCopy()
        {
            // Passes Id and TCP to the constructor taking (int, Frame) on the runtime type, so
            // each vendor subclass copies as itself.
            return (RobotCmd)System.Activator.CreateInstance(GetType(), this.Id, TCP);
        }

        public override string ToString()
        {
            return $"set_tool({Id}) & set_tcp({TCP})";
        }


    }

    public class SetToolCommandKUKA : SetToolCommand
    {
        public SetToolCommandKUKA(int id, Frame tcp) : base(id, tcp) { }

        public override string ToString()
        {
            // Unlike the base and ABB text, the TCP follows set_tcp with no parentheses; the UR
            // form prints the same way.
            return $"set_tool({Id}) & set_tcp{TCP}";
        }

    }
    public class SetToolCommandABB : SetToolCommand
    {
        public SetToolCommandABB(int id, Frame tcp) : base(id, tcp) { }

        public override string ToString()
        {
            return $"set_tool({Id}) & set_tcp( {TCP} )";
        }
    }
    public class SetToolCommandUR : SetToolCommand
    {
        public SetToolCommandUR(int id, Frame tcp) : base(id, tcp) { }

        public override string ToString()
        {
            return $"set_tool({Id}) & set_tcp{TCP}";
        }
    }

}
