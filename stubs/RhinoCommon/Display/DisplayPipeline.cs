// Stand-in for RhinoCommon's Rhino.Display.DisplayPipeline (viewport drawing; no viewport here, so drawing is a
// no-op) and Rhino.Display.DisplayMaterial (the colours and transparency a shaded mesh is drawn with).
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
        public DisplayMaterial() : this(Color.White) { }
        public DisplayMaterial(Color diffuse) : this(diffuse, 0.0) { }
        public DisplayMaterial(Color diffuse, double transparency)
        {
            Diffuse = diffuse;
            Specular = Color.White;
            Ambient = Color.Black;
            Emission = Color.Black;
            Transparency = transparency;
        }

        public DisplayMaterial(Color diffuse, Color specular, Color ambient, Color emission, double shine, double transparency)
        {
            Diffuse = diffuse;
            Specular = specular;
            Ambient = ambient;
            Emission = emission;
            Shine = shine;
            Transparency = transparency;
        }

        public Color Diffuse { get; set; }
        public Color Specular { get; set; }
        public Color Ambient { get; set; }
        public Color Emission { get; set; }
        public double Shine { get; set; }
        public double Transparency { get; set; }
    }
}
