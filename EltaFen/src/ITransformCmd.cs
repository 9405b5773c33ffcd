/*
 * Declares two interfaces. ITransformCmd exposes a read-write MoveVel of type MovementVel.
 * ObjectOnCmpCanvas describes an element on a component's canvas: its owning component, its
 * rectangle, two enable flags, and callbacks for rendering, layout and five kinds of mouse event.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Rhino;
using Rhino.Geometry;
using System.Drawing;

namespace EltaFen
{
    public interface ITransformCmd
    {
         MovementVel MoveVel { get; set; }
    }

    public interface  ObjectOnCmpCanvas
    {
        Grasshopper.Kernel.IGH_Component Owner { get; set; }

        /// <summary>
        /// The element's rectangle in canvas coordinates, in RectangleF floats.
        /// </summary>
        RectangleF CmpCanvasRecF { get; set; }
        bool EnableDoubleClick { get; set; }
        bool EnableMouseMove { get; set; }
        void Render(Graphics graphics);
        /// <summary>
        /// Receives the inner rectangle the element has to lay itself out in.
        /// </summary>
        void Layout(RectangleF innerbd);
        /// <summary>
        /// Each mouse callback gets the canvas and the Grasshopper mouse event, with its
        /// canvas-space location.
        /// </summary>
        void MouseMove(GH_Canvas sender, GH_CanvasMouseEvent e);
        void MouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e);
        void MouseDown(GH_Canvas sender, GH_CanvasMouseEvent e);
        void MouseUp(GH_Canvas sender, GH_CanvasMouseEvent e);
        void MouseClick(GH_Canvas sender, GH_CanvasMouseEvent e);
    }
}
