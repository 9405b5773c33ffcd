// Stand-in for Grasshopper's Grasshopper.Kernel.GH_ISerializable: an object that writes/reads its state to a GH_IO chunk.
using GH_IO.Serialization;

namespace Grasshopper.Kernel
{
    public interface GH_ISerializable
    {
        bool Write(GH_IWriter writer);
        bool Read(GH_IReader reader);
    }
}
