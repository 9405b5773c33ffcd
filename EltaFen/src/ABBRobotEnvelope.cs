/*
 * Base for Grasshopper components that take a spherical envelope, given as a center point and a
 * radius, and that draw through LiveMonAtrribute in the obscure toolbar slot. Subclasses add their
 * own outputs and solving; the two inputs registered here come first, so derived code finds them
 * at indices 0 and 1.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel;
using EltaFen;
using EltaFen.Properties;
using System.Drawing;

namespace EltaFen
{
    public abstract class ABBRobotEnvelope : GH_Component
    {
        protected ABBRobotEnvelope(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        /// <summary>
        /// Defaults to "LiveRobot"; only this class and its subclasses can reassign it, through the
        /// protected setter.
        /// </summary>
        protected string CompName { get; set; } = "LiveRobot";

        public override void CreateAttributes()
        {
            m_attributes = new LiveMonAtrribute(this);
        }


        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The default center is (0, 0, 0.62), since 0.77 - 0.15 = 0.62 along Z.
            pManager.AddPointParameter("Center of the Envelope", "O", "", GH_ParamAccess.item, new Rhino.Geometry.Point3d(0, 0, 0.77-0.15)) ;
            // The default radius is 1.31 + 0.15 = 1.46, using the same 0.15 that is subtracted
            // from the center's Z.
            pManager.AddNumberParameter("Radius of the Envelope", "R", "", GH_ParamAccess.item, 1.31 + 0.15);
        }


        protected override Bitmap Icon => Resources.Icon_LiveMon;

        public override GH_Exposure Exposure => GH_Exposure.obscure;
    }
}
