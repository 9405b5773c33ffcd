/*
 * Text box popup derived from Grasshopper's GH_TextBoxInputBase and tied to an owning component.
 * The constructor, the accept handler and the Owner property leave TextSaved and the owner field
 * untouched.
 */
using Grasshopper.GUI.Base;
using Grasshopper.Kernel;

namespace EltaFen
{
    public class TextInputWindow : GH_TextBoxInputBase
    {
        public TextInputWindow(string text, IGH_Component owner)
        {
        }

        protected override void HandleTextInputAccepted(string text)
        {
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

        public string TextSaved;

        private IGH_Component _owner;
    }
}
