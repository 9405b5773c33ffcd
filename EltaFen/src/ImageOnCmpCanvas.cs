using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Rhino;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace EltaFen
{
    public class ImageOnCmpCanvas : ObjectOnCmpCanvas
    {
        protected internal int CmpCanvasPosX;
        protected internal int CmpCanvasPosY;
        protected internal int ImgWidth;
        protected internal int ImgHeight;

        protected internal System.Drawing.Bitmap Image;


        private bool enableDoubleClick=true;
        private bool enableMouseMove=true;
        private IGH_Component owner;
        public bool EnableDoubleClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return enableDoubleClick; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { enableDoubleClick = value; }
        }
        public bool EnableMouseMove
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return enableMouseMove; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { enableMouseMove = value; }
        }
        public IGH_Component Owner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return owner; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { owner = value; }
        }
        private RectangleF cmpCanvasRecF;
        public RectangleF CmpCanvasRecF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cmpCanvasRecF; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cmpCanvasRecF = value; }
        }
        private bool isMouseAbove =false;
        public bool IsMouseAbove
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isMouseAbove; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isMouseAbove = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageOnCmpCanvas(IGH_Component owner, Bitmap image, int posX, int posY,int imgwidth, int imgheight)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Layout(RectangleF innerbd)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MouseClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Render(Graphics graphics)
        {

        }

    }
}
