// Stand-in for Grasshopper's Grasshopper.Kernel.GH_ComponentParamServer: a component's input and output parameters.
using System.Collections.Generic;

namespace Grasshopper.Kernel
{
    public class GH_ComponentParamServer
    {
        public List<IGH_Param> Input { get; } = new List<IGH_Param>();
        public List<IGH_Param> Output { get; } = new List<IGH_Param>();

        public bool RegisterInputParam(IGH_Param new_param)
        {
            if (new_param == null || Input.Contains(new_param)) return false;
            Input.Add(new_param);
            return true;
        }

        public bool RegisterOutputParam(IGH_Param new_param)
        {
            if (new_param == null || Output.Contains(new_param)) return false;
            Output.Add(new_param);
            return true;
        }

        /// <summary>Index of the input whose Name (else NickName) is <paramref name="name"/>; -1 when none.</summary>
        public int IndexOfInputParam(string name) => IndexOf(Input, name);
        public int IndexOfOutputParam(string name) => IndexOf(Output, name);

        static int IndexOf(List<IGH_Param> list, string name)
        {
            int i = list.FindIndex(p => p.Name == name);
            return i >= 0 ? i : list.FindIndex(p => p.NickName == name);
        }
    }
}
