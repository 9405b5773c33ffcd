/*
 * Lets a controller connection travel through Grasshopper wires and be saved with a document. The
 * goo wraps an ABBController, and its copies put the same Controller object into a new holder.
 * Saving stores only the controller's address text. Loading scans the network and reconnects to
 * the controller with that address, so a reload depends on that controller being reachable at load
 * time.
 */
using ABB.Robotics.Controllers;
using ABB.Robotics.Controllers.ConfigurationDomain;
using ABB.Robotics.Controllers.Discovery;
using ABB.Robotics.Controllers.EventLogDomain;
using ABB.Robotics.Controllers.FileSystemDomain;
using ABB.Robotics.Controllers.IOSystemDomain;
using ABB.Robotics.Controllers.MotionDomain;
using ABB.Robotics.Controllers.RapidDomain;
using ABB.Robotics.Controllers.UserDomain;
using FUCore.Grasshopper_Extension;
using Grasshopper.Kernel.Types;

namespace ABBRealtime
{
    public class ABBControllerType : GH_Goo<ABBController>
    {
        /// <summary>
        /// Last address read from a file; Write falls back to it when no live controller is held,
        /// so a failed reconnect still saves the address again.
        /// </summary>
        private string m_address;

        public ABBControllerType()
        {
            
        }

        public ABBControllerType(ABBController c)
        {
            Value = new ABBController(c.Controller);
        }

        public ABBControllerType(ABBControllerType ct)
        {
            // A goo with no value copies to a goo with no value instead of throwing.
            Value = ct.Value == null ? null : new ABBController(ct.Value.Controller);
        }

        public override ABBController Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public override bool IsValid => true;

        public override string TypeName
        {
            get { return "FUControllertype"; }
        }

        public override string TypeDescription
        {
            get { return "FUControllertype"; }
        }

        public override IGH_Goo Duplicate()
        {
            return new ABBControllerType(this);
        }

        public override string ToString()
        {
            return "ABB Controller";
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The live controller's address wins; otherwise the stored address is used, which is
            // null for a goo never read from a file.
            writer.SetString("IPAddress", Value?.Controller?.IPAddress.ToString() ?? m_address);
            return true;
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            NetworkScanner scanner = new NetworkScanner();
            // The address is stored in m_address before the scan, so it is kept even when no
            // controller answers.
            Value = new ABBController(ABBCOMCommon.GetTheFirstController(scanner, m_address = reader.GetString("IPAddress"), scanner.Controllers));
            // Reports failure when the scan finds no controller at that address; Value is still
            // set, holding a null Controller.
            return Value.Controller != null;
        }

        public override object ScriptVariable()
        {
            return Value.Controller;
        }

        public override  bool CastTo<Q>(ref Q target)
        {
            // Interface casts are tried before class casts, and the first that succeeds ends the
            // attempt.
            if (CastToInterfaceExtension.CastToInterface(this, ref target))
                return true;
            if (CastToClassExtension.CastToClass(this, ref target))
                return true;

            return false;
        }

        public override bool CastFrom(object source)
        {
            // An ABBController is taken as is, not copied; a bare Controller gets wrapped in a new
            // holder.
            if (source is ABBController controller)
            {
                Value = controller;
                return true;
            }
            if (source is Controller ctrl)
            {
                Value = new ABBController(ctrl);
                return true;
            }
            return false;
        }
    }
}
