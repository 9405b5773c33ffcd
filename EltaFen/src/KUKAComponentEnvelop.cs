using Grasshopper.Kernel;

namespace EltaFen
{
    /// <summary>
    /// Base of the KUKA components whose settings KUKASettingWnd edits (the KUKA counterpart of ABBRobotEnvelope).
    /// </summary>
    public abstract class KUKAComponentEnvelop : GH_Component
    {
        /// <summary>
        /// Protected, so only derived KUKA components can call it. All five strings go unchanged to
        /// GH_Component.
        /// </summary>
        protected KUKAComponentEnvelop(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }
    }
}
