// Stand-in for the ABB PC SDK's ABB.Robotics.Controllers.Controller, ControllerInfo, ControllerInfoCollection and
// ControllerFactory. There is no network here: a robot controller is a ControllerInfo put on the stand-in's
// network with NetworkScanner.Register; every Controller made from it shares that controller's IO state.
using System.Collections;
using System.Collections.Generic;
using System.Net;
using ABB.Robotics.Controllers.IOSystemDomain;

namespace ABB.Robotics.Controllers
{
    public sealed class ControllerInfo
    {
        /// <summary>Stand-in only: describes a controller to register on the network (the SDK makes these while scanning).</summary>
        public ControllerInfo(IPAddress ipAddress, string systemName)
        {
            IPAddress = ipAddress;
            SystemName = systemName;
        }

        public IPAddress IPAddress { get; }
        public string SystemName { get; }

        internal IOSystem IOSystem { get; } = new IOSystem();
    }

    public sealed class ControllerInfoCollection : IEnumerable<ControllerInfo>
    {
        private readonly List<ControllerInfo> items = new List<ControllerInfo>();

        internal ControllerInfoCollection(IEnumerable<ControllerInfo> found) { items.AddRange(found); }

        public IEnumerator<ControllerInfo> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class Controller
    {
        private readonly ControllerInfo info;

        internal Controller(ControllerInfo info) { this.info = info; }

        public IPAddress IPAddress { get { return info.IPAddress; } }
        public string SystemName { get { return info.SystemName; } }
        public IOSystem IOSystem { get { return info.IOSystem; } }
    }

    public static class ControllerFactory
    {
        public static Controller CreateFrom(ControllerInfo controllerInfo) { return new Controller(controllerInfo); }
    }
}
