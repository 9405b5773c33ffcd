// Stand-in for Grasshopper's Grasshopper.GUI.Canvas.GH_Canvas, GH_CanvasChannel and GH_ObjectResponse: the canvas
// control (a plain WinForms control here; nothing is drawn) and the enums its callbacks use.
using System.Windows.Forms;

namespace Grasshopper.GUI.Canvas
{
    public class GH_Canvas : Control
    {
    }

    public enum GH_CanvasChannel
    {
    }

    public enum GH_ObjectResponse
    {
        Ignore = 0,
    }
}
