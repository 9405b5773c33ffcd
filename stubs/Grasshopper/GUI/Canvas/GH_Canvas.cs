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
        Groups = 0,
        Wires = 10,
        Objects = 20,
        Overlay = 30,
        First = Groups,
        Last = Overlay,
    }

    public enum GH_ObjectResponse
    {
        Ignore = 0,
        Capture = 1,
        Release = 2,
        Handled = 3,
    }
}
