/*
 * Abstract base for FUROBOT components in the primary toolbar slot. Its canvas attributes depend
 * on UI_Data.CheckIsStandalone: standalone mode uses DrawCompOnFronOfCanvas, and otherwise it uses
 * GeneralAttributes tagged CompCategoryType.FUROBOT.
 */
using FUCore.Ultis;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using EltaFen.Properties;
using System.Security.Cryptography;
using System.Windows.Forms;
using EltaFen;

namespace EltaFen
{
    public abstract class FUROBOT_Component : GH_Component
    {
        protected FUROBOT_Component(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        public override void CreateAttributes()
        {
            // Grasshopper calls CreateAttributes when it builds the component's canvas object, so
            // the standalone check is read at that moment and not on each redraw.
            if (UI_Data.CheckIsStandalone()) m_attributes = new FUCore.Ultis.DrawCompOnFronOfCanvas(this);
            else m_attributes = new GeneralAttributes(this, CompCategoryType.FUROBOT);
        }

        public virtual void SetHidden(bool enable = true)
        {
            // Hidden is GH_Component's preview flag: the default true hides the preview and false
            // shows it again.
            Hidden = enable;
        }
        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected void UpdateSetData(GH_Document gh)
        {
      

        }
    }
}
