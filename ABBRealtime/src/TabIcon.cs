/*
 * Registers the plugin's tab icon and single-letter tab symbol with Grasshopper at load, and
 * describes the assembly to Grasshopper. Both the tab icon and the assembly icon come from the
 * embedded resource "fuabb".
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using Grasshopper;
using Grasshopper.Kernel;
using Resources;

namespace ABBRealtime
{
    public class TabIcon : GH_AssemblyPriority
    {
        public override GH_LoadingInstruction PriorityLoad()
        {
            // The category string must equal the one the components use for the icon and symbol to
            // land on their tab.
            Grasshopper.Instances.ComponentServer.AddCategoryIcon("EltaFen Component", (Bitmap)ResourceImages.ResourceManager.GetObject("fuabb", ResourceImages.Culture));
            Grasshopper.Instances.ComponentServer.AddCategorySymbolName("EltaFen Component", 'F');
            return GH_LoadingInstruction.Proceed;
        }
    }

    public class ABBRealtimeInfo : GH_AssemblyInfo
    {
        public override string Name => "ABBRealtime";
        public override Bitmap Icon => (Bitmap)ResourceImages.ResourceManager.GetObject("fuabb", ResourceImages.Culture);

        public override string Description => "A Grasshopper plugin for EltaFen.";

        /// <summary>
        /// Grasshopper identifies the assembly by this Guid, so it must stay the same across
        /// builds.
        /// </summary>
        public override Guid Id => new Guid("b9fc53ed-e139-4671-8cd3-1107947c34f5");

        public override string AuthorName => "Sample Labs";

        public override string AuthorContact => "";
    }
}
