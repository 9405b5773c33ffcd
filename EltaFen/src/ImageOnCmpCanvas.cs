/*
 * Describes a bitmap shown on a Grasshopper component's canvas at a given position and size,
 * linked to its owner component. Flags decide whether double-click and mouse-move handling is
 * enabled, and IsMouseAbove records hover state. Layout, Render and the mouse handlers take the
 * Grasshopper canvas and mouse event arguments.
 */
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Rhino;
using System.Drawing;
using System.Windows.Forms;


namespace EltaFen
{
    public class ImageOnCmpCanvas : ObjectOnCmpCanvas
    {
        /// <summary>
        /// Position and size are kept as integers, while CmpCanvasRecF is a separate floating-point
        /// rectangle set through its own property.
        /// </summary>
        protected internal int CmpCanvasPosX;
        protected internal int CmpCanvasPosY;
        protected internal int ImgWidth;
        protected internal int ImgHeight;

        protected internal System.Drawing.Bitmap Image;


        /// <summary>
        /// Both interaction flags start true, so double-click and mouse-move handling stay enabled
        /// unless switched off.
        /// </summary>
        private bool enableDoubleClick=true;
        private bool enableMouseMove=true;
        private IGH_Component owner;
        public bool EnableDoubleClick
        {
            get { return enableDoubleClick; }
            set { enableDoubleClick = value; }
        }
        public bool EnableMouseMove
        {
            get { return enableMouseMove; }
            set { enableMouseMove = value; }
        }
        public IGH_Component Owner
        {
            get { return owner; }
            set { owner = value; }
        }
        private RectangleF cmpCanvasRecF;
        public RectangleF CmpCanvasRecF
        {
            get { return cmpCanvasRecF; }
            set { cmpCanvasRecF = value; }
        }
        /// <summary>
        /// Starts false; because the setter is public, code outside the class can also change the
        /// hover state.
        /// </summary>
        private bool isMouseAbove =false;
        public bool IsMouseAbove
        {
            get { return isMouseAbove; }
            set { isMouseAbove = value; }
        }
        public ImageOnCmpCanvas(IGH_Component owner, Bitmap image, int posX, int posY,int imgwidth, int imgheight)
        {
        }

        public void Layout(RectangleF innerbd)
        {
        }
        public void MouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        public void MouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        public void MouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        public void MouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        public void MouseClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        public void Render(Graphics graphics)
        {

        }

    }
}
