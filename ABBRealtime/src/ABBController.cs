/*
 * Holds an ABB Controller so Grasshopper goo types can carry it. The constructor sets the
 * reference, and the property can later replace it or set it to null.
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

namespace ABBRealtime
{
    public class ABBController
    {
        private Controller m_controller;
        public Controller Controller
        {
            get { return m_controller; }
            set { m_controller = value; }
        }

        public ABBController(Controller ctrl)
        {
            m_controller = ctrl;
        }
    }
}
