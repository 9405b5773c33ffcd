/*
 * A rectangular control drawn on a component's canvas. Grasshopper mouse events set hover and
 * pressed flags, and Render picks the fill color from those flags. MouseDown records an undo step
 * when the owner is in a document, and MouseUp clears the press. Layout recomputes the drawn
 * rectangle from new bounds, and every hit test uses that rectangle.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Rhino;
using Rhino.Display;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using WinFormsKeys = System.Windows.Forms.Keys;

namespace EltaFen
{
    /// <summary>
    /// 用来包含（无论形状如何)不会对DisplayPipeline进行渲染的物体（如按钮，文字）
    /// </summary>
    public class RectangleOnCmpCanvas : ObjectOnCmpCanvas
    {
        //所有者
        private IGH_Component owner;
        //自身
        private RectangleF rectF;
        //所有的动作
        private bool isDoubleClick;
        /// <summary>
        /// Set while MouseMove runs, so a nested call during the same handling is skipped.
        /// </summary>
        private bool isMouseMove;
        private bool isMouseAbove/*是否上方 */;
        private bool isMouseDown/*??下方*/;
        private bool isMouseUp;

        /// <summary>
        /// Integer position and size that RecF is built from. Changing them has no visible effect
        /// until Layout runs again.
        /// </summary>
        protected internal int PosX_OnCanvas;
        protected internal int PosY_OnCanvas;
        protected internal int RectWidth;
        protected internal int RectHeight;
        /// <summary>
        /// A fill of DimGray turns off hover and pressed coloring in Render.
        /// </summary>
        protected internal Color FillColor;
        private Color aboveFillColor;
        protected internal Color EdgeColor;
        /// <summary>
        /// Drawn while pressed, and it takes priority over the hover color.
        /// </summary>
        protected internal Color MouseDownColor;
        /// <summary>
        /// 是否支持双击事件
        /// </summary>
        public bool EnableDoubleClick { get { return true; } set { } }
        /// <summary>
        /// 是否支持移动事件
        /// </summary>
        public bool EnableMouseMove { get { return true; } set { } }
        /// <summary>
        /// 获取该类型当前的RectangleF
        /// </summary>
        public RectangleF RecF;
        public Color AboveFillColor { get { return this.aboveFillColor; }
            set { this.aboveFillColor = value; }
             }

       

        /// <summary>
        /// 所有者
        /// </summary>
        public IGH_Component Owner
        {
            get
            {
                return this.owner;
            }
            set
            {
                this.owner = value;
            }
        }
        /// <summary>
        /// 获取该对象的点位
        /// </summary>
        public RectangleF CmpCanvasRecF
        {
            // Stored separately from RecF. Hit tests and drawing use RecF, not this rectangle.
            get
            {
                return this.rectF;
            }
            set
            {
                this.rectF = value;
            }
        }
        /// <summary>
        /// 当前属性是否为上方事件的状态
        /// </summary>
        public bool IsMouseAbove
        {
            get
            {
                return this.isMouseAbove;//判断鼠标是否悬浮在该物体上方
            }
            set
            {
                this.isMouseAbove = value;
            }
        }
        /// <summary>
        /// 当前属性是否为下方事件的状态
        /// </summary>
        public bool IsMouseDown
        {
            get
            {
                return this.isMouseDown;
            }
            set
            {
                this.isMouseDown = value;
            }
        }
        /// <summary>
        /// 当前属性是否为上方事件的状态
        /// </summary>
        public bool IsMouseUp
        {
            get
            {
                return this.isMouseUp;
            }
            set
            {
                this.isMouseUp = value;
            }
        }



        /// <summary>
        /// Convert.ToInt32 rounds half to even. Bounds of (10.4, 20.6, 50.5, 30) give 10, 21, 50,
        /// 30, so the drawn rectangle can differ slightly from the bounds passed in.
        /// </summary>
        public void Layout(RectangleF innerBounds)
        {
            PosX_OnCanvas = Convert.ToInt32(innerBounds.X);
            PosY_OnCanvas = Convert.ToInt32(innerBounds.Y);
            RectWidth = Convert.ToInt32(innerBounds.Width);
            RectHeight= Convert.ToInt32(innerBounds.Height);
            this.RecF = new RectangleF(this.PosX_OnCanvas, this.PosY_OnCanvas, this.RectWidth, this.RectHeight);
        }


        /// <summary>
        /// Builds RecF from the integer values. CmpCanvasRecF stays at its default until it is set.
        /// </summary>
        public RectangleOnCmpCanvas(IGH_Component owner, Color fillColor, Color aboveFillColor, Color edgeColor, Color mouseDownColor, int PosX, int PosY, int rectWidth, int rectHeight)
        {
            this.FillColor = fillColor;
            this.aboveFillColor = aboveFillColor;
            this.EdgeColor= edgeColor;
            this.MouseDownColor = mouseDownColor;
            this.Owner = owner;
            this.PosX_OnCanvas = PosX;
            this.PosY_OnCanvas = PosY;
            this.RectWidth = rectWidth;
            this.RectHeight = rectHeight;
            this.RecF = new RectangleF(this.PosX_OnCanvas, this.PosY_OnCanvas, this.RectWidth, this.RectHeight);

        }


        //在画布上对自己进行渲染
        public virtual void Render(System.Drawing.Graphics graphics/*将要被使用的绘画上下文*/)
        {
            // A press beats a hover, and a DimGray fill never changes. Pen and brush use the same
            // color, so the outline blends with the fill. Both are disposed once drawing ends.
            Color color = this.FillColor;
            if (this.FillColor != System.Drawing.Color.DimGray && (this.IsMouseAbove || this.IsMouseDown))
                color = this.IsMouseDown ? MouseDownColor : aboveFillColor;
            using (Pen pen = new Pen(color))
            using (Brush brush = new SolidBrush(color))
            {
                graphics.FillRectangle(brush, RecF);
                graphics.DrawRectangle(pen, RecF.X, RecF.Y, RecF.Width, RecF.Height);
            }
        }



        /// <summary>
        /// Entering the rectangle sets the hover flag without repainting. Any move outside clears
        /// it and repaints the canvas, so the plain fill returns once the pointer leaves.
        /// </summary>
        public virtual void MouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
            if (!this.isMouseMove)
            {
                this.isMouseMove = true;//!
                if (this.RecF.Contains(e.CanvasLocation))//判断鼠标是否悬浮在画布上某个位置,不需要进行任何状态值的设置
                {

                    this.isMouseAbove = true;//After Enter the rectF .Contains
                }
                else
                {
                    if (this.isMouseAbove)
                    {
                        this.isMouseAbove = false;
                    }

                    sender.Refresh();

                }
                this.isMouseMove = false;
            }
        }

        //当鼠标双击的时候发生什么事件
        public virtual void MouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
            // Only left double-clicks inside the rectangle record an undo step named "Set Setting"
            // and repaint. The owner must be set.
            if (e.Button != MouseButtons.Left)
                return;
            if (this.RecF.Contains(e.CanvasLocation))
            {
                this.owner.RecordUndoEvent("Set Setting");
                sender.Refresh();
            }
        }



        public virtual void MouseClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        public virtual void MouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
        {

            // Clears the pressed flag for any button and position, then repaints so the press
            // color is removed.
            this.isMouseDown = false;
            sender.Refresh();
        }
        public virtual void MouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
            // Right and middle presses are ignored. A press outside clears the pressed state. A
            // press inside sets it, records an undo step only when the owner belongs to a
            // document, and repaints to show MouseDownColor.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (!this.RecF.Contains(e.CanvasLocation))
            {
                this.IsMouseDown = false;
                sender.Refresh();
            }
            else
            {
                this.isMouseDown = true; //鼠标按下
                if (this.owner.OnPingDocument() != null)
                {
                    this.owner.RecordUndoEvent("Set Setting");
                }
                sender.Refresh();
            }

        }



    }
}
