using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;

namespace EltaFen
{
    /// <summary>
    /// Attributes of the live-monitor components (ABBRobotEnvelope).
    /// </summary>
    public class LiveMonAtrribute : GH_ComponentAttributes
    {
        /// <summary>
        /// Adds nothing to the base attributes; the owner component is passed straight through.
        /// </summary>
        public LiveMonAtrribute(IGH_Component owner)
            : base(owner)
        {
        }
    }
}
