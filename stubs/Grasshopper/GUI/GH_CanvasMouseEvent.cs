// Stand-in for Grasshopper's Grasshopper.GUI.GH_CanvasMouseEvent: a mouse event on the canvas.
using System.Drawing;
using System.Windows.Forms;

namespace Grasshopper.GUI
{
    public class GH_CanvasMouseEvent
    {
        public PointF CanvasLocation { get; }
        public MouseButtons Button { get; }
    }
}
