// Stand-in for Grasshopper's Grasshopper.GUI.GH_CanvasMouseEvent: a mouse event on the canvas.
using System.Drawing;
using System.Windows.Forms;

namespace Grasshopper.GUI
{
    public class GH_CanvasMouseEvent
    {
        public GH_CanvasMouseEvent(PointF canvasLocation, MouseButtons button)
        {
            CanvasLocation = canvasLocation;
            Button = button;
        }

        public PointF CanvasLocation { get; }
        public MouseButtons Button { get; }
    }
}
