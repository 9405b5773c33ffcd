// Stand-in for Grasshopper's Grasshopper.Instances: the host's global services.
using Grasshopper.Kernel;

namespace Grasshopper
{
    public static class Instances
    {
        static GH_ComponentServer s_componentServer;

        public static GH_ComponentServer ComponentServer => s_componentServer ?? (s_componentServer = new GH_ComponentServer());
    }
}
