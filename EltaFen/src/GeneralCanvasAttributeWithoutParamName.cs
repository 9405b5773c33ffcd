/*
 * Component attributes in which layout, render and all four mouse handlers (double-click, down, up
 * and move) defer to GH_ComponentAttributes. Width, Height and CanvasRec describe the custom area,
 * and the SetWriter/SetReader pair matches the one in GeneralCanvasAttributeWithNewGrip. A virtual
 * RenderComponentCapsule hook with per-part flags is left for subclasses.
 */
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using EltaFen;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;

namespace EltaFen
{
    /// <summary>
    /// This is a nomal deserved component, which is its grip name will not be displayed
    /// and the custom area of the component will be displayed entirely
    /// </summary>
    public class GeneralCanvasAttributeWithoutParamName : GH_ComponentAttributes
    {
        public GeneralCanvasAttributeWithoutParamName(IGH_Component owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Takes the GH_IO writer of the kind used in a component's Write; SetReader below pairs it
        /// on the reading side.
        /// </summary>
        public void SetWriter(GH_IO.Serialization.GH_IWriter writer)
        {
     
        }

        public void SetReader(GH_IO.Serialization.GH_IReader reader)
        {
         
        }
        /// <summary>
        /// Width and Height are public auto-properties that stay 0 until assigned.
        /// </summary>
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Protected so subclasses can place content in the custom area; it starts as an all-zero
        /// RectangleF.
        /// </summary>
        protected RectangleF CanvasRec { get; set; }
        /// <summary>
        /// The getter always returns true and any value set is discarded.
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
            // The base call must run first, because it sets Bounds and the grip positions that
            // later layout reads.
            base.Layout();
     
        }
        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            // The base render draws wires, capsule and parameters for the channel given;
            // Grasshopper calls it once per channel on each redraw.
            base.Render(canvas, graphics, channel);
   
        }
        /// <summary>
        /// Virtual hook with one flag per capsule part and an X offset for the input grips, for
        /// subclasses to override.
        /// </summary>
        protected virtual void RenderComponentCapsule(GH_Canvas canvas, Graphics graphics, bool drawComponentBaseBox, bool drawComponentNameBox, bool drawJaggedEdges, bool drawParameterGrips, bool drawParameterNames, bool drawZuiElements, bool selected, float InputGripXOffset)
        {

        }
        public override GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
         // Returning the base response keeps Grasshopper's default double-click behaviour for the
         // component.
         return base.RespondToMouseDoubleClick(sender, e);
 
        }

        /// <summary>
        /// The base response decides whether the canvas captures the press, as in dragging, or
        /// passes it on, so returning it keeps standard selection and dragging.
        /// </summary>
        public override GH_ObjectResponse RespondToMouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
          return base.RespondToMouseDown(sender, e);

        }

        public override GH_ObjectResponse RespondToMouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
          // Returning the base response ends a drag started in RespondToMouseDown in the standard
          // way.
          return base.RespondToMouseUp(sender, e);

        }
        public override GH_ObjectResponse RespondToMouseMove(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
         // Returning the base response keeps Grasshopper's default hover and drag handling.
         return base.RespondToMouseMove(sender, e);
  
        }
    }
}
