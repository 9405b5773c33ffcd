/*
 * A colour-picking variant of the canvas button that keeps a button colour starting at black; its
 * render, mouse-up and picker handlers have empty bodies, so this type adds no drawing or input of
 * its own.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using Grasshopper.GUI.Canvas;
using System.Drawing;
using System.Windows.Forms;

namespace EltaFen
{
    public class BtnPickColorOnCmpCanvas : BtnOnCmpCanvas
    {
        public BtnPickColorOnCmpCanvas(Grasshopper.Kernel.IGH_Component owner, Color fillColor, Color aboveFillColor, Color edgeColor, Color mouseDownColor, int PosX, int PosY, int rectWidth, int rectHeight)
            : base(owner, fillColor, aboveFillColor, edgeColor, mouseDownColor, PosX, PosY, rectWidth, rectHeight)
        {
        }

        private Color btnColor = Color.Black;
        private void RequestModalCapture(BtnOnCmpCanvas sender, GH_CanvasMouseEvent e)
        {
        }
        public override void Render(Graphics graphics)
        {

        }
        private void colour_ColourPicked(object sender, GH_ColourPickerEventArgs e)
        {
        }

        public override void MouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
        {

        }
    }
}
