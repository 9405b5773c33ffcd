// Stand-in for Grasshopper's Grasshopper.Kernel.Types.IGH_Goo: the interface of every value that flows between parameters.
using Grasshopper.Kernel;

namespace Grasshopper.Kernel.Types
{
    public interface IGH_Goo : GH_ISerializable
    {
        bool IsValid { get; }
        string TypeName { get; }
        string TypeDescription { get; }
        IGH_Goo Duplicate();
        bool CastFrom(object source);
        bool CastTo<T>(out T target);
        object ScriptVariable();
        string ToString();
    }
}
