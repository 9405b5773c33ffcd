// Stand-in for RhinoCommon's Rhino.Display.DisplayPipeline (viewport drawing; no viewport here, so drawing is a
// no-op) and Rhino.Display.DisplayMaterial (how a shaded mesh is drawn; nothing reads it back here).
using System.Drawing;
using Rhino.Geometry;

namespace Rhino.Display
{
    public class DisplayPipeline
    {
        public void DrawMeshShaded(Mesh mesh, DisplayMaterial material) { }
    }

    public class DisplayMaterial
    {
        public DisplayMaterial(Color diffuse) { }
        public DisplayMaterial(Color diffuse, double transparency) { }
        public DisplayMaterial(Color diffuse, Color specular, Color ambient, Color emission, double shine, double transparency) { }
    }
}
