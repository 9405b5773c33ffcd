/*
 * Loads the ABBRealtime and EltaFen assemblies with PluginHost from the test's own folder. It
 * checks that the category is registered on the shared component server and that each named object
 * is created with a name, category, icon, attributes and the expected parameters. It then checks
 * that the data goo accept only a value of their own type or their own goo. Last, a canvas
 * rectangle placed by Layout must report the mouse as over it on every move.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Example;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.Kernel;
using MyCore;
using Rhino.Geometry;
using Xunit;

namespace EltaFen.Tests
{
    public class PluginLoadTests
    {
        // the host loads both plug-ins (as the example does): the tab is registered and every object is created
        // with its icon, attributes and parameters.
        [Fact]
        public void LoadingThePluginsRegistersTheTabAndCreatesEachObject()
        {
            // Both DLLs are expected to sit next to the test assembly.
            string dir = Path.GetDirectoryName(typeof(PluginLoadTests).Assembly.Location);
            PluginHost.Loaded abb = PluginHost.Load(Path.Combine(dir, "ABBRealtime.dll"));
            PluginHost.Loaded elta = PluginHost.Load(Path.Combine(dir, "EltaFen.dll"));

            Assert.Equal("ABBRealtime", Assert.Single(abb.Infos).Name);
            Assert.Contains("EltaFen Component", Instances.ComponentServer.Categories);
            Assert.NotNull(Instances.ComponentServer.GetCategoryIcon("EltaFen Component"));
            Assert.Equal('F', Instances.ComponentServer.GetCategorySymbolName("EltaFen Component"));

            // ToDictionary throws on a repeated type name, so two objects sharing a class name
            // would fail the test here.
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
            // Input nicknames are compared in order, so reordering the component's inputs fails
            // this check.
            Assert.Equal(new[] { "CL", "ArmXDWrapperListID", "F", "RobID", "Sim_Coeff" }, ur.Params.Input.Select(p => p.NickName));
            Assert.Equal("Message", Assert.Single(ur.Params.Output).NickName);
            var step = (IGH_Component)objs["Step6DoFArmComponent"];
            Assert.Contains(step.Params.Input, p => p.Name == "OfflineOutputMode");
            // The outputs are matched by Name here, not by NickName.
            Assert.Equal(new[] { "ArmXDWrapperListTaskFormat", "OfflineOutputPathOrData" }, step.Params.Output.Select(p => p.Name));
            Assert.Equal(typeof(ArmXDType), ((IGH_Param)objs["ArmXDParam"]).Type);
            Assert.NotEqual(System.Guid.Empty, objs["Format_UR6DoFArmComponent"].ComponentGuid);
        }

        // The plug-in's data goo take a value of their own type (or a goo of it), refuse anything else, and show when empty.
        [Fact]
        public void DataGooCastOnlyTheirOwnValue()
        {
            var link = new SingleLink(new Mesh(), null, "link");
            var linkGoo = new SingleLinkType();
            Assert.False(linkGoo.CastFrom("text"));
            // A goo of the same type is unwrapped, so the value is the very same link instance.
            Assert.True(linkGoo.CastFrom(new SingleLinkType(link)));
            Assert.Same(link, linkGoo.Value);
            var groupGoo = new LinkGroupType();
            // An empty goo shows a fixed text instead of throwing on its null value.
            Assert.Equal("Null RobotComponentPart", groupGoo.ToString());
            // LinkGroupType refuses a SingleLink.
            Assert.False(groupGoo.CastFrom(link));

            var part = new CustomEAPart(link, Vector3d.XAxis, 1, new Interval(), false, false, Point3d.Origin);
            var partGoo = new CustomEAPartType();
            Assert.False(partGoo.CastFrom(1.0));
            Assert.True(partGoo.CastFrom(part));
            Assert.Same(part, partGoo.Value);
            var eaGroup = new CustomEAPartGroup(Plane.WorldXY, true, part);
            var eaGroupGoo = new CustomEAPartGroupType();
            // The group goo refuses a bare part and takes only a whole group.
            Assert.False(eaGroupGoo.CastFrom(part));
            Assert.True(eaGroupGoo.CastFrom(eaGroup));
            Assert.Same(eaGroup, eaGroupGoo.Value);

            var tfg = new Torque_Force_Group(new List<double> { 1.5, -2 });
            var tfGoo = new Torque_Force_GroupType();
            Assert.Equal("Null Torque_Force_Group", tfGoo.ToString());
            Assert.False(tfGoo.CastFrom("1.5, -2"));
            Assert.True(tfGoo.CastFrom(tfg));
            Torque_Force_Group back = null;
            string text = null;
            Assert.True(tfGoo.CastTo(ref back));
            Assert.Same(tfg, back);
            // CastTo hands out the same instance for its own type and refuses a string.
            Assert.False(tfGoo.CastTo(ref text));

            var pose = new Pos_XYZ_Euler_ZYX_KUKA(1, 2, 3, 0, 0, 0);
            var poseGoo = new XYZABCType();
            // A Point3d with the same coordinates is still refused; only the pose type or its goo
            // is taken.
            Assert.False(poseGoo.CastFrom(new Point3d(1, 2, 3)));
            Assert.True(poseGoo.CastFrom(new XYZABCType(pose)));
            Assert.Equal(new[] { 1.0, 2, 3 }, new[] { poseGoo.Value.X_mm, poseGoo.Value.Y_mm, poseGoo.Value.Z_mm });
        }

        // A canvas rectangle moved by Layout is drawn and hit at its new place, and each mouse move updates its hover state.
        [Fact]
        public void CanvasRectangleFollowsLayoutAndTracksHoverOnEachMove()
        {
            var rect = new RectangleOnCmpCanvas(null, Color.Gray, Color.White, Color.Black, Color.Red, 100, 100, 20, 10);
            rect.Layout(new RectangleF(-5, -5, 20, 10));
            // Layout replaces the rectangle given to the constructor, so RecF is the laid-out one.
            Assert.Equal(new RectangleF(-5, -5, 20, 10), rect.RecF);
            // The event is taken as being at the origin, which lies inside x from -5 to 15 and y
            // from -5 to 5; the constructor's rectangle at 100, 100 would not contain it.
            var atOrigin = new GH_CanvasMouseEvent();
            rect.MouseMove(null, atOrigin);
            Assert.True(rect.IsMouseAbove);
            rect.IsMouseAbove = false;
            // Clearing the flag and moving again sets it once more, so every move recomputes the
            // hover state, not only a move that enters the rectangle.
            rect.MouseMove(null, atOrigin);
            Assert.True(rect.IsMouseAbove);
        }
    }
}
