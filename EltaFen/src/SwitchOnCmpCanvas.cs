/*
 * Rectangle drawn on a Grasshopper component's canvas area that also carries an icon, a
 * description, a value text and a key string through the ValueKeyStr interface. Colours, position
 * and size go to the RectangleOnCmpCanvas base. The render and mouse overrides have empty bodies,
 * so this class draws nothing and reacts to no clicks itself.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using MyCore;
using Rhino.Geometry;
using System.Drawing;

namespace EltaFen
{
	public class SwitchOnCmpCanvas : RectangleOnCmpCanvas, ValueKeyStr
	{
		public SwitchOnCmpCanvas(Grasshopper.Kernel.IGH_Component owner, Color fillColor, Color aboveFillColor, Color edgeColor, Color mouseDownColor, int PosX, int PosY, int rectWidth, int rectHeight)
		    : base(owner, fillColor, aboveFillColor, edgeColor, mouseDownColor, PosX, PosY, rectWidth, rectHeight)
		{
		}

		public Image Icon
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public string Description
		{
			get
			{
				return null;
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

		/// <summary>
		/// As with the other properties here, the getter returns null and the setter discards its
		/// value, so the private backing fields below are not written through these properties.
		/// </summary>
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

        public override void Render(System.Drawing.Graphics graphics)
        {
        }

        public override void MouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }

        public override void MouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }

        public override void MouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
        }

        /// <summary>
        /// Public text field, separate from the ValueTextStr property and from the _valuetextStr
        /// field.
        /// </summary>
        public string TxtOnSwitch;

		private Image _icon;

		private string _description;

		public string _valuetextStr;

		private string _valueKeyStr;
	}
}
