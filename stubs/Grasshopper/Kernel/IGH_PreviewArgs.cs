// Stand-in for Grasshopper's Grasshopper.Kernel.IGH_PreviewArgs: what an object's viewport preview draws into.
using Rhino.Display;

namespace Grasshopper.Kernel
{
    public interface IGH_PreviewArgs
    {
        DisplayPipeline Display { get; }
    }
}
