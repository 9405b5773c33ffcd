/*
 * Rectangle on a component's canvas that shows input text and implements ValueKeyStr, holding a
 * TextInputWindow for editing. Geometry and colours go to the RectangleOnCmpCanvas base. Render,
 * the mouse overrides and the two enable setters have empty bodies, and the properties return
 * Color.Empty or null.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using System.Drawing;

namespace EltaFen
{
	public class TextRecOnCmpCanvas : RectangleOnCmpCanvas, ValueKeyStr
	{
		public TextRecOnCmpCanvas(Grasshopper.Kernel.IGH_Component owner, Color fillColor, Color aboveFillColor, Color edgeColor, Color mouseDownColor, int PosX, int PosY, int rectWidth, int rectHeight)
		    : base(owner, fillColor, aboveFillColor, edgeColor, mouseDownColor, PosX, PosY, rectWidth, rectHeight)
		{
		}

		public Color InputTxtColor
		{
			get
			{
				return Color.Empty;
			}
			set
			{
			}
		}

		public string ValueTextStr
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public string ValueKeyStr
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

        public override void Render(Graphics graphics)
        {
        }

        public void SetEnableDoubleClick(bool enable, double num)
        {
        }

        public void SetEnableMouseMove(bool enable)
        {
        }

        public override void MouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }

        public override void MouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }

        private Color _inputTxtColor;

        /// <summary>
        /// Public, so owners can assign or inspect the popup directly; nothing in this class sets
        /// it.
        /// </summary>
        public TextInputWindow inputWindow;

        private string _valueTextStr;
    }
}
