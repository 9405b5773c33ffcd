/*
 * Creates the assembly's GH_AssemblyInfo and GH_AssemblyPriority subclasses by reflection, as a
 * host loading the plug-in would. It checks the info's fields and that, after PriorityLoad, the
 * category icon and symbol are known to the shared component server.
 */
using System;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;
using Xunit;

namespace ABBRealtime.Tests
{
    // the host loads the ABBRealtime assembly: its GH_AssemblyInfo and GH_AssemblyPriority.
    public class PluginLoadTests
    {
        [Fact]
        public void HostLoadsAssemblyInfoAndTabIcon()
        {
            Type[] types = typeof(ABBRealtimeInfo).Assembly.GetTypes();
            // Single fails unless the assembly holds exactly one GH_AssemblyInfo subclass.
            GH_AssemblyInfo info = (GH_AssemblyInfo)Activator.CreateInstance(types.Single(t => typeof(GH_AssemblyInfo).IsAssignableFrom(t)));
            Assert.Equal("ABBRealtime", info.Name);
            Assert.Equal("A Grasshopper plugin for EltaFen.", info.Description);
            Assert.Equal(new Guid("b9fc53ed-e139-4671-8cd3-1107947c34f5"), info.Id);
            Assert.Equal(24, info.Icon.Width);

            GH_AssemblyPriority priority = (GH_AssemblyPriority)Activator.CreateInstance(types.Single(t => typeof(GH_AssemblyPriority).IsAssignableFrom(t)));
            Assert.Equal(GH_LoadingInstruction.Proceed, priority.PriorityLoad());
            // This is checked after PriorityLoad, so the category must be registered by then.
            Assert.Equal(24, Instances.ComponentServer.GetCategoryIcon("EltaFen Component").Height);
            Assert.Equal('F', Instances.ComponentServer.GetCategorySymbolName("EltaFen Component"));
        }
    }
}
