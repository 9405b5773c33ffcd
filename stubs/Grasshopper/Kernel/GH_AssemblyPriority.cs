// Stand-in for Grasshopper's Grasshopper.Kernel.GH_AssemblyPriority and GH_LoadingInstruction: code a plug-in
// runs when the host loads its assembly, before its objects are created.
namespace Grasshopper.Kernel
{
    public enum GH_LoadingInstruction
    {
        Proceed = 0,
        Abort = 1,
    }

    public abstract class GH_AssemblyPriority
    {
        public abstract GH_LoadingInstruction PriorityLoad();
    }
}
