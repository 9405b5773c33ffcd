// Stand-in for the ABB PC SDK's ABB.Robotics.Controllers.Discovery.NetworkScanner: Scan finds the controllers
// registered on the stand-in's network.
using System.Collections.Generic;

namespace ABB.Robotics.Controllers.Discovery
{
    public sealed class NetworkScanner
    {
        private static readonly List<ControllerInfo> network = new List<ControllerInfo>();
        private ControllerInfoCollection controllers = new ControllerInfoCollection(new ControllerInfo[0]);

        /// <summary>Stand-in only: puts a controller on the network, where later scans find it.</summary>
        public static void Register(ControllerInfo controller)
        {
            lock (network) network.Add(controller);
        }

        /// <summary>Stand-in only: takes a controller off the network.</summary>
        public static void Unregister(ControllerInfo controller)
        {
            lock (network) network.Remove(controller);
        }

        public void Scan()
        {
            lock (network) controllers = new ControllerInfoCollection(network);
        }

        public ControllerInfoCollection Controllers { get { return controllers; } }
    }
}
