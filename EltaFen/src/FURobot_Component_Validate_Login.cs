/*
 * Extends Component_Validate_Login with the same attribute choice as FUROBOT_Component. Standalone
 * mode gets DrawCompOnFronOfCanvas and other modes get GeneralAttributes tagged FUROBOT, and
 * derived components are placed in the secondary toolbar slot.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using EltaFen.Properties;
using System.Windows.Forms;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;

namespace EltaFen
{
    public abstract class FURobot_Component_Validate_Login : Component_Validate_Login
    {
        protected FURobot_Component_Validate_Login(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        public override void CreateAttributes()
        {
            if (UI_Data.CheckIsStandalone()) m_attributes = new FUCore.Ultis.DrawCompOnFronOfCanvas(this);
            else m_attributes = new GeneralAttributes(this, CompCategoryType.FUROBOT);
        }

        /// <summary>
        /// Virtual so subclasses can act when preview hiding is toggled; called with no argument it
        /// hides the preview.
        /// </summary>
        public virtual void SetHidden(bool enable = true)
        {
            Hidden = enable;
        }

        /// <summary>
        /// Secondary exposure places these components below the primary group in the FUROBOT
        /// toolbar.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.secondary;
    }
}
