/*
 * Abstract base for end-effector components built on FU_Component, so it inherits the
 * Common-category attributes. It appends a "Tool Description" entry to the right-click menu, and
 * it overrides Write and Read so that each returns true to the document serializer.
 */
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

        /// <summary>
        /// A get-only auto-property with an empty-string default, so it can be assigned only inside
        /// this class's constructors.
        /// </summary>
        public string ToolDespcrition { get; } = "";
        public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
        {
            // Calling the base first keeps Grasshopper's standard menu entries above the added
            // item.
            base.AppendAdditionalMenuItems(menu);

                Menu_AppendItem(menu, "Tool Description");
        }

        /// <summary>
        /// This and the handlers below share the EventHandler signature, so each can be attached to
        /// a menu item's Click event.
        /// </summary>
        private void Root_Offset(object sender, EventArgs e)
        {

        }

        private void mid_q1q2(object sender, EventArgs e)
        {

        }

        private void q4q5q6(object sender, EventArgs e)
        {

        }

        private void TCP_XYZ(object sender, EventArgs e)
        {

        }

        private void Orient_XYZ(object sender, EventArgs e)
        {

        }

        private void SetToolName(object sender, EventArgs e)
        {

        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
         

            // Returning true reports a successful write to the caller.
            return true;
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
          

            // Returning true reports a successful read to the caller.
            return true;
        }
    }
}
