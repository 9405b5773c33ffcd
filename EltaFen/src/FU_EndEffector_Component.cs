using FUCore.Ultis;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using EltaFen.Properties;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using EltaFen;

namespace EltaFen
{
    public abstract class FU_EndEffector_Component : FU_Component
    {
        protected FU_EndEffector_Component(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        public string ToolDespcrition { get; } = "";
        public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalMenuItems(menu);

                var item = Menu_AppendItem(menu, "Tool Description");
        }

        private void Root_Offset(object a, EventArgs b)
        {

        }

        private void mid_q1q2(object a, EventArgs b)
        {

        }

        private void q4q5q6(object a, EventArgs b)
        {

        }

        private void TCP_XYZ(object a, EventArgs b)
        {

        }

        private void Orient_XYZ(object a, EventArgs b)
        {

        }

        private void SetToolName(object a, EventArgs b)
        {

        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
         

            return true;
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
          

            return true;
        }
    }
}
