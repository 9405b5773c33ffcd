/*
 * Abstract base on top of FURobot_Component_GeneralCanvas. It passes its constructor arguments
 * unchanged to that parent and defers AddedToDocument to it, so attributes and canvas behaviour
 * come from the parent.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using EltaFen.Properties;
using System.Windows.Forms;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;

namespace EltaFen
{
    public abstract class FURobot_Component_Validate_Login_GeneralCanvas : FURobot_Component_GeneralCanvas
    {
        protected FURobot_Component_Validate_Login_GeneralCanvas(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        public override void AddedToDocument(GH_Document document)
        {
            // Keep the base call; without it the parent's document setup would be skipped.
            base.AddedToDocument(document);
        }

        public async void SimpleListenerExample(string[] prefixes)
        {
        }
    }
}
