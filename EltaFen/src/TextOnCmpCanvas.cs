/*
 * Text item placed on a component's canvas at an integer position, with an optional colour,
 * double-click and mouse-move flags, a layout rectangle and a hover state. Layout, Render and the
 * mouse handlers have empty bodies. Each property getter returns a fixed value (true, null or
 * RectangleF.Empty) and each setter discards its input, so this class never reads or writes its
 * private backing fields, Text or TextColor.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using System.Drawing;

namespace EltaFen
{
	public class TextOnCmpCanvas : ObjectOnCmpCanvas
	{
		public TextOnCmpCanvas(IGH_Component owner, string text, int PosX, int PosY, Color txtcolor)
		{
		}

		public TextOnCmpCanvas(IGH_Component owner, string text, int PosX, int PosY)
		{
		}

		public bool EnableDoubleClick
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public bool EnableMouseMove
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public IGH_Component Owner
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public RectangleF CmpCanvasRecF
		{
			get
			{
				return RectangleF.Empty;
			}
			set
			{
			}
		}

		public bool IsMouseAbove
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public void Layout(RectangleF innerbd)
		{
		}

		public void MouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
		}

		public void MouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
		{
		}

		public void MouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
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

        public string Text;

        private bool _enableDoubleClick;

        private bool _enableMouseMove;

        private IGH_Component _owner;

        private RectangleF _cmpCanvasRecF;

        /// <summary>
        /// These position fields are protected internal, so subclasses and any code in the same
        /// assembly can read them.
        /// </summary>
        protected internal int CmpCanvasPosX;

        protected internal int CmpCanvasPosY;

        public Color TextColor;

        private bool _isMouseAbove;
    }
}
