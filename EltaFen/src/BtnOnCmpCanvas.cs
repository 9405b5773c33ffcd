/*
 * A button on a component's canvas that adds a label, description, value text, key string,
 * colours, image and click handler on top of the rectangle base. Its render and mouse overrides
 * have empty bodies, so drawing and mouse input do nothing in this type.
 */
using System.Drawing;
using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using Grasshopper.GUI.Canvas;

namespace EltaFen
{
    public class BtnOnCmpCanvas : RectangleOnCmpCanvas, ValueKeyStr
    {
        public BtnOnCmpCanvas(Grasshopper.Kernel.IGH_Component owner, Color fillColor, Color aboveFillColor, Color edgeColor, Color mouseDownColor, int PosX, int PosY, int rectWidth, int rectHeight)
            : base(owner, fillColor, aboveFillColor, edgeColor, mouseDownColor, PosX, PosY, rectWidth, rectHeight)
        {
        }

        // 描述
        private string _description;
        // 描述
        public string Description { get => _description; set => _description = value; }
        // 值0 1 
        public string ValueTextStr { get => _valuetextStr; set => _valuetextStr = value; }
        public Color TxtColor = Color.FromArgb(150, 75, 0);
        public Color txtBtnDownColor = Color.Blue;
        public Bitmap BtnImage;
        /// <summary>
        /// ValueTextStr reads and writes this public field, so both names share one value.
        /// </summary>
        public string _valuetextStr;
        // 值Text
        private string _btnText;
        // 值Text
        public string BtnText { get => _btnText; set => _btnText = value; }
        private string _valueKeyStr;
        /// <summary>
        /// Backed by a private field that starts out null.
        /// </summary>
        public string ValueKeyStr { get => _valueKeyStr; set => _valueKeyStr = value; }
        public ClickMethod ClickM;
        public override void Render(Graphics graphics)
        {
        }
        public override void MouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        public override void MouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
        public override void MouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }
    }
}
