/*
 * Abstract Grasshopper component base that hands its five naming strings unchanged to
 * GH_Component's constructor.
 */
using Grasshopper.Kernel;

namespace EltaFen
{
    public abstract class FURobot_Component_GeneralCanvas : GH_Component
    {
        /// <summary>
        /// Adds no state, so subclasses still supply GH_Component's parameter registration and
        /// SolveInstance.
        /// </summary>
        protected FURobot_Component_GeneralCanvas(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }
    }
}
