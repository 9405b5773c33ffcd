/*
 * Component attributes that carry a custom-area size (Width, Height) and a CanvasRec rectangle,
 * plus hooks for GH_IO reading and writing and for adding keyed rectangles. Layout, Render,
 * double-click and mouse-move all return or run the GH_ComponentAttributes versions, so
 * Grasshopper's standard selection and dragging stay in place.
 */
using System.Drawing;
using FUCore.Ultis;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;

namespace EltaFen
{
    public class GeneralCanvasAttributeWithNewGrip : GH_ComponentAttributes
    {
        public GeneralCanvasAttributeWithNewGrip(IGH_Component owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Takes the GH_IO writer of the kind used in a component's Write; SetReader pairs it on
        /// the reading side.
        /// </summary>
        public void SetWriter(GH_IO.Serialization.GH_IWriter writer)
        {

        }

        public void SetReader(GH_IO.Serialization.GH_IReader reader)
        {
       
        }
        /// <summary>
        /// Width and Height are plain auto-properties that stay 0 until set.
        /// </summary>
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Protected so subclasses can read and set the custom area; it starts as an all-zero
        /// RectangleF.
        /// </summary>
        protected RectangleF CanvasRec { get; set; }
        /// <summary>
        /// The getter always returns true and the setter discards its value.
        /// </summary>
        bool EnableOffset { get => true; set { } }
        /// <summary>
        /// Each call describes one rectangle by key, fill and edge colors, position and size.
        /// </summary>
        public void AddRectOnCanvas(string key, Color fillColor, Color edgeColor, int posX, int posY, int width, int height)
        {
        }
        protected override void Layout()
        {
            // The base call sets Bounds and the grip positions that any later drawing relies on.
            base.Layout();
        }
        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            base.Render(canvas, graphics, channel);
        }
        public override GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
            // Returning the base response keeps Grasshopper's default double-click handling.
            return base.RespondToMouseDoubleClick(sender, e);
        }
        public override GH_ObjectResponse RespondToMouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
            // Returning the base response keeps Grasshopper's default hover and drag handling.
            return base.RespondToMouseMove(sender, e);
        }
    }
}
