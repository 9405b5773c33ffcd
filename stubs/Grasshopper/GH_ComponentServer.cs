// Stand-in for Grasshopper's Grasshopper.Kernel.GH_ComponentServer (reached as Instances.ComponentServer): the
// host's registry of tab categories (icon, symbol) that plug-ins fill while loading.
using System.Collections.Generic;
using System.Drawing;

namespace Grasshopper.Kernel
{
    public class GH_ComponentServer
    {
        readonly Dictionary<string, Bitmap> m_icons = new Dictionary<string, Bitmap>();
        readonly Dictionary<string, char> m_symbols = new Dictionary<string, char>();

        public void AddCategoryIcon(string category, Bitmap icon) { m_icons[category] = icon; }
        public void AddCategorySymbolName(string category, char symbol) { m_symbols[category] = symbol; }

        // Read side of this stand-in, so a host can show what plug-ins registered.
        public Bitmap GetCategoryIcon(string category) => m_icons.TryGetValue(category, out Bitmap b) ? b : null;
        public char GetCategorySymbolName(string category) => m_symbols.TryGetValue(category, out char c) ? c : '\0';

        /// <summary>Every category that was given an icon or symbol.</summary>
        public IEnumerable<string> Categories
        {
            get
            {
                var all = new SortedSet<string>(m_icons.Keys);
                all.UnionWith(m_symbols.Keys);
                return all;
            }
        }
    }
}
