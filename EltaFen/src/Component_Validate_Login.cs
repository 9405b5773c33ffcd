/*
 * Abstract GH_Component base for derived components; it passes its constructor arguments and
 * AddedToDocument on to GH_Component.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using EltaFen.Properties;
using System.Windows.Forms;

namespace EltaFen
{
    public abstract class Component_Validate_Login : GH_Component
    {
        protected Component_Validate_Login(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        protected void UpdateSetData(GH_Document gh)
        {
       
        }

        public override void AddedToDocument(GH_Document document)
        {
            // Keep the base call so GH_Component's own document setup still runs.
            base.AddedToDocument(document);
        }

        public async void SimpleListener(string[] prefixes)
        {
        }
    }
}
