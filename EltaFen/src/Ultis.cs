using System;
using System.Diagnostics;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;

namespace EltaFen
{
    public static class UI_Data
    {
        /// <summary>
        /// True when the components are not hosted by Rhino's Grasshopper (the process is not Rhino), i.e. a standalone host draws them.
        /// </summary>
        public static bool CheckIsStandalone()
        {
            // The prefix test ignores case, so any process whose name starts with "Rhino" counts
            // as hosted.
            return !Process.GetCurrentProcess().ProcessName.StartsWith("Rhino", StringComparison.OrdinalIgnoreCase);
        }
    }
}

namespace FUCore.Ultis
{
    /// <summary>
    /// Attributes of a component drawn in front of the canvas by a standalone host.
    /// </summary>
    public class DrawCompOnFronOfCanvas : GH_ComponentAttributes
    {
        public DrawCompOnFronOfCanvas(IGH_Component owner)
            : base(owner)
        {
        }
    }
}
