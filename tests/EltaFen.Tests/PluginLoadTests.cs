using System.IO;
using System.Linq;
using Example;
using Grasshopper;
using Grasshopper.Kernel;
using Xunit;

namespace EltaFen.Tests
{
    public class PluginLoadTests
    {
        // J1: the host loads both plug-ins (as the example does): the tab is registered and every object is created
        // with its icon, attributes and parameters.
        [Fact]
        public void LoadingThePluginsRegistersTheTabAndCreatesEachObject()
        {
            string dir = Path.GetDirectoryName(typeof(PluginLoadTests).Assembly.Location);
            PluginHost.Loaded abb = PluginHost.Load(Path.Combine(dir, "ABBRealtime.dll"));
            PluginHost.Loaded elta = PluginHost.Load(Path.Combine(dir, "EltaFen.dll"));

            Assert.Equal("ABBRealtime", Assert.Single(abb.Infos).Name);
            Assert.Contains("EltaFen Component", Instances.ComponentServer.Categories);
            Assert.NotNull(Instances.ComponentServer.GetCategoryIcon("EltaFen Component"));
            Assert.Equal('F', Instances.ComponentServer.GetCategorySymbolName("EltaFen Component"));

            var objs = elta.Objects.ToDictionary(o => o.GetType().Name);
            foreach (var name in new[] { "Format_UR6DoFArmComponent", "Step6DoFArmComponent", "ArmXDParam" })
            {
                IGH_DocumentObject o = objs[name];
                Assert.False(string.IsNullOrEmpty(o.Name));
                Assert.False(string.IsNullOrEmpty(o.Category));
                Assert.NotNull(o.Icon_24x24);
                Assert.NotNull(o.Attributes);
            }
            var ur = (IGH_Component)objs["Format_UR6DoFArmComponent"];
            Assert.Equal(new[] { "CL", "ArmXDWrapperListID", "F", "RobID", "Sim_Coeff" }, ur.Params.Input.Select(p => p.NickName));
            Assert.Equal("Message", Assert.Single(ur.Params.Output).NickName);
            var step = (IGH_Component)objs["Step6DoFArmComponent"];
            Assert.Contains(step.Params.Input, p => p.Name == "OfflineOutputMode");
            Assert.Equal(new[] { "ArmXDWrapperListTaskFormat", "OfflineOutputPathOrData" }, step.Params.Output.Select(p => p.Name));
            Assert.Equal(typeof(ArmXDType), ((IGH_Param)objs["ArmXDParam"]).Type);
            Assert.NotEqual(System.Guid.Empty, objs["Format_UR6DoFArmComponent"].ComponentGuid);
        }
    }
}
