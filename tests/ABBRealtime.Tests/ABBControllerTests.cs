/*
 * Checks ABBCOMCommon against controllers registered with the static NetworkScanner. It covers
 * looking up one or all controllers, turning RAPID robtargets and jointtargets into Rhino planes,
 * points, quaternions and axis arrays, and writing a signal that a later lookup reads back. It
 * also drives ABBControllerType through its casts, Duplicate, Write and Read, where Read finds the
 * controller again through the scanner. The registry is shared state, so the constructor registers
 * both controllers before each test and Dispose unregisters them afterwards; tests that unregister
 * the robot rely on that reset.
 */
using System.Collections.Generic;
using System.Net;
using ABB.Robotics.Controllers;
using ABB.Robotics.Controllers.Discovery;
using ABB.Robotics.Controllers.RapidDomain;
using GH_IO.Serialization;
using Rhino.Geometry;
using Xunit;

namespace ABBRealtime.Tests
{
    // ABB controller access through ABBCOMCommon and ABBControllerType on the PC SDK stand-in.
    public class ABBControllerTests : System.IDisposable
    {
        /// <summary>
        /// Only robot is registered at this address, so lookups by it should give the IRB120
        /// system.
        /// </summary>
        const string Address = "127.0.0.1";
        readonly ControllerInfo robot = new ControllerInfo(IPAddress.Parse(Address), "IRB120");
        readonly ControllerInfo other = new ControllerInfo(IPAddress.Parse("127.0.0.3"), "IRB6700");

        public ABBControllerTests()
        {
            NetworkScanner.Register(robot);
            NetworkScanner.Register(other);
        }

        public void Dispose()
        {
            NetworkScanner.Unregister(robot);
            NetworkScanner.Unregister(other);
        }

        [Fact]
        public void FindsControllersOnTheNetwork()
        {
            Controller first = ABBCOMCommon.GetTheFirstController(new NetworkScanner(), Address, null);
            Assert.Equal("IRB120", first.SystemName);

            List<Controller> all = ABBCOMCommon.GetAllControllers(new NetworkScanner(), null);
            // The expected order matches the order in which the constructor registers the two
            // controllers.
            Assert.Equal(new[] { "IRB120", "IRB6700" }, all.ConvertAll(c => c.SystemName));

            // An address with no registered controller gives null instead of an exception.
            Assert.Null(ABBCOMCommon.GetTheFirstController(new NetworkScanner(), "127.0.0.2", null));
        }

        [Fact]
        public void RobTargetBecomesPlanePointAndQuaternion()
        {
            RobTarget target = new RobTarget();
            target.RobPos.X = 100; target.RobPos.Y = 200; target.RobPos.Z = 300;
            // 90 degrees about z: q = cos45 + sin45 k
            target.RobOrient.Q1 = System.Math.Sqrt(0.5); target.RobOrient.Q4 = System.Math.Sqrt(0.5);

            Plane plane = ABBCOMCommon.getPlane(target);
            Assert.Equal(new Point3d(100, 200, 300), plane.Origin);
            // Turning by 90 degrees about z takes world x to (0, 1, 0) and world y to (-1, 0, 0),
            // so those are the plane's expected axes.
            Assert.True(plane.XAxis.EpsilonEquals(new Vector3d(0, 1, 0), 1e-9));
            Assert.True(plane.YAxis.EpsilonEquals(new Vector3d(-1, 0, 0), 1e-9));
            Assert.Equal(new Point3d(100, 200, 300), ABBCOMCommon.GetTargetXYZ(target));
            // The quaternion keeps Q1 to Q4 in that order with no sign change.
            Assert.Equal(new Quaternion(System.Math.Sqrt(0.5), 0, 0, System.Math.Sqrt(0.5)), ABBCOMCommon.GetTargetQuat(target));
        }

        [Fact]
        public void JointTargetGivesTwelveAxes()
        {
            JointTarget jt = new JointTarget();
            jt.RobAx.rax_1 = 1; jt.RobAx.rax_2 = 2; jt.RobAx.rax_3 = 3; jt.RobAx.rax_4 = 4; jt.RobAx.rax_5 = 5; jt.RobAx.rax_6 = 6;
            jt.ExtAx.eax_a = 7; jt.ExtAx.eax_b = 8; jt.ExtAx.eax_c = 9; jt.ExtAx.eax_d = 10; jt.ExtAx.eax_e = 11; jt.ExtAx.eax_f = 12;
            // The six robot axes come first, then the six external axes a to f.
            Assert.Equal(new float[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, ABBCOMCommon.GetAxisFromABBJointTarget(jt));
        }

        [Fact]
        public void SetsSignalOnTheController()
        {
            Controller ctrl = ABBCOMCommon.GetTheFirstController(new NetworkScanner(), Address, null);
            ABBCOMCommon.SetSignalWithValueABB(ctrl, ctrl.IOSystem.GetSignal("doGripper"), 1);
            // A second lookup must see the value, so the write has to reach the registered
            // controller and not only the first object.
            Controller again = ABBCOMCommon.GetTheFirstController(new NetworkScanner(), Address, null);
            Assert.Equal(1f, again.IOSystem.GetSignal("doGripper").Value);
        }

        [Fact]
        public void ControllerTypeWrapsDuplicatesAndCasts()
        {
            Controller ctrl = ABBCOMCommon.GetTheFirstController(new NetworkScanner(), Address, null);
            ABBControllerType goo = new ABBControllerType();
            Assert.True(goo.CastFrom(ctrl));
            Assert.False(goo.CastFrom("not a controller"));

            ABBControllerType copy = (ABBControllerType)goo.Duplicate();
            // Duplicate makes a new ABBController wrapper, yet ScriptVariable shows that both
            // still point at the one Controller.
            Assert.NotSame(goo.Value, copy.Value);
            Assert.Same(ctrl, copy.ScriptVariable());

            ABBController wrapped = null;
            Assert.True(copy.CastTo(ref wrapped));
            Assert.Same(ctrl, wrapped.Controller);
            string text = null;
            Assert.False(copy.CastTo(ref text));

            GH_LooseChunk chunk = new GH_LooseChunk("goo");
            Assert.True(goo.Write(chunk));
            ABBControllerType read = new ABBControllerType();
            // Read needs nothing but the chunk because it finds the controller again by lookup,
            // which is why unregistering the robot below makes it fail.
            Assert.True(read.Read(chunk));
            Assert.Equal("IRB120", read.Value.Controller.SystemName);

            NetworkScanner.Unregister(robot);
            Assert.False(read.Read(chunk));
        }

        [Fact]
        public void ControllerTypeNotFound_IsSavedWithItsAddress()
        {
            GH_LooseChunk chunk = new GH_LooseChunk("goo");
            chunk.SetString("IPAddress", Address);
            NetworkScanner.Unregister(robot);
            ABBControllerType goo = new ABBControllerType();
            // Read fails while the robot is unregistered, but the goo keeps the address, so Write
            // still succeeds and the saved chunk reads back once the robot is registered again.
            Assert.False(goo.Read(chunk));
            GH_LooseChunk saved = new GH_LooseChunk("goo");
            Assert.True(goo.Write(saved));
            NetworkScanner.Register(robot);
            Assert.True(goo.Read(saved));
        }
    }
}
