/*
 * Canvas attributes that take the owning component and a CompCategoryType, with layout and
 * rendering deferred to GH_ComponentAttributes. Components using it show Grasshopper's standard
 * capsule.
 */
using System.Drawing;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Security.Cryptography;
using System.Windows.Forms;
using EltaFen;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;

namespace EltaFen
{
    public class GeneralAttributes : GH_ComponentAttributes
    {
        public GeneralAttributes(IGH_Component owner, CompCategoryType categoryType)
            : base(owner)
        {
        }

        protected override void Layout()
        {
            // base.Layout computes Bounds and the parameter grip positions, so anything added
            // after it must work from those values.
            base.Layout();



        }
        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            // The base render draws wires, capsule and parameters for the channel it is given;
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
    }
}
