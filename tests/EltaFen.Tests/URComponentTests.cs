using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Format_UR6DoFArm;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;
using Xunit;

namespace EltaFen.Tests
{
    // the Format_UR6DoFArm component writes the UR program of the commands solved on a robot of the package.
    public class URComponentTests
    {
        // UR5 in ArmXD's joint layout ([2..7] the six joints, UR's DH values as link translations): at zero joints its TCP
        // is UR5's (-817.25, -191.45, -5.491) mm. Another UR's DH values [m] give that UR.
        internal static ArmXD UR5(double d1 = 0.089159, double a2 = -0.425, double a3 = -0.39225, double d4 = 0.10915, double d5 = 0.09465, double d6 = 0.0823)
        {
            // Only the revolute joints [2..7] take these alpha values. The others are virtual
            // joints of type '0'.
            double[] alpha = { 0, 0, 90, 0, 0, 90, -90, 0, 0, 0 };
            var joints = new List<RobotJoint>();
            for (int j = 0; j < 10; j++)
                joints.Add(j >= 2 && j < 8 ? new RobotJoint(j, alpha[j], 90, 'R', -360, 360) : new RobotJoint(j, 0, 90, '0'));
            // There are eleven links for ten joints. The UR DH lengths d1, a2, a3, d4, -d5 and d6
            // are placed as plain translations.
            var links = new List<Transform>
            {
                Transform.Identity, Transform.Identity, Transform.Identity, Transform.Translation(0, d1, 0),
                Transform.Translation(a2, 0, 0), Transform.Translation(a3, 0, 0), Transform.Translation(0, d4, 0),
                Transform.Translation(0, -d5, 0), Transform.Translation(0, 0, d6), Transform.Identity, Transform.Identity
            };
            var tool = new EndEffector(new MyMath.RigidTransform(new MyMath.Quat(1, 0, 0, 0), new MyMath.Vec3f(0, 0, 0)), new MyMath.Vec3f(0, 0, 1), (LinkGroup)null);
            var arm = new ArmXD(joints, links, tool, Plane.WorldXY, new List<LinkGroup>(), new List<double> { 0, 0, 0, -60, 80, -110, -90, 0, 0, 0 });
            arm.System = CommonValues.RobotUR;
            return arm;
        }

        /// <summary>
        /// This pads six joints to ArmXD's ten, so Joints(20, -70, ...) gives {0, 0, 20, -70, ...,
        /// 0, 0}.
        /// </summary>
        static List<double> Joints(params double[] six_deg) => new[] { 0.0, 0 }.Concat(six_deg).Concat(new[] { 0.0, 0 }).ToList();

        static Plane Tcp_mm(ArmXD arm, List<double> joints_deg)
        {
            arm.GetArmTrfmSequence(arm.GetJointValueGroup(joints_deg));
            return arm.ArmOpt.CalPlane;
        }

        /// <summary>
        /// This picks out every signed decimal, including an exponent such as 1.2E-05, in invariant
        /// culture.
        /// </summary>
        static double[] Numbers(string s) => Regex.Matches(s, @"-?\d+(\.\d+)?(E-?\d+)?").Cast<Match>().Select(m => double.Parse(m.Value, CultureInfo.InvariantCulture)).ToArray();

        static string Run(RobotPackage package, List<X_CMD> commands, int robotId, string file)
        {
            var component = new Format_UR6DoFArmComponent();
            var path = new GH_Path(0);
            component.Params.Input[0].AddVolatileDataList(path, commands);
            if (package != null) component.Params.Input[1].AddVolatileData(path, 0, package);
            component.Params.Input[2].AddVolatileData(path, 0, file);
            component.Params.Input[3].AddVolatileData(path, 0, robotId);
            component.ComputeData();
            // Every call must end without errors. The message on output 0 is returned, which is
            // "OK" on success.
            Assert.Empty(component.RuntimeMessages(GH_RuntimeMessageLevel.Error));
            return component.Params.Output[0].VolatileData.AllData(true).Single().ToString();
        }

        [Fact]
        public void WritesOneURLinePerCommandReachingEachTarget()
        {
            ArmXD arm = UR5();
            Plane ptj = Tcp_mm(arm, Joints(20, -70, 90, -110, -90, 10)), line = Tcp_mm(arm, Joints(20, -80, 100, -110, -90, 10));
            var commands = new List<X_CMD>
            {
                new X_CMD_PTJ(ptj, 30, 100), new X_CMD_LINE(line, 50), new X_CMD_Wait(0.5),
                new X_CMD_CustomText("set_digital_out(0, True)"), new X_CMD_Joint(Joints(-15, -65, 85, -100, -80, 30), 45, 0)
            };
            string file = Path.Combine(Path.GetTempPath(), "ur_component_test.script");
            // The old file is removed, so the lines read below come from this run.
            File.Delete(file);

            Assert.Equal("OK", Run(new RobotPackage(new List<RobotWrapper> { new RobotWrapper(UR5(), null, null) }), commands, 0, file));

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("def ur_component_test():", lines[0]);
            Assert.Equal("end", lines.Last());
            // One def line, one line per command and one end line: 5 + 2 = 7.
            Assert.Equal(commands.Count + 2, lines.Length);
            // movej: the six joints [rad] drive the arm's forward kinematics to the PTJ target; speed in rad/s
            Assert.StartsWith("  movej([", lines[1]);
            double[] q = Numbers(lines[1]);
            // The file holds radians, and the forward kinematics takes degrees.
            Plane reached = Tcp_mm(arm, Joints(q.Take(6).Select(v => v * 180 / Math.PI).ToArray()));
            Assert.True(reached.Origin.DistanceTo(ptj.Origin) < 0.5 && (reached.XAxis - ptj.XAxis).Length < 1e-3, reached + " vs " + ptj);
            // The seventh number is the PTJ speed: 30 deg/s = 0.5236 rad/s.
            Assert.Equal(30 * Math.PI / 180, q[6], 5);
            // movel: the target in the base frame [m] with its rotation vector, speed in m/s
            Assert.StartsWith("  movel(p[", lines[2]);
            double[] p = Numbers(lines[2]);
            // Millimetres become metres, so 500 mm is written as 0.5.
            Assert.Equal(new[] { line.OriginX / 1000, line.OriginY / 1000, line.OriginZ / 1000 }, p.Take(3), new ToleranceComparer(1e-5));
            var rotation = new Vector3d(p[3], p[4], p[5]);
            Plane rotated = Plane.WorldXY;
            // The length of a rotation vector is the angle, and its direction is the axis.
            rotated.Transform(Transform.Rotation(rotation.Length, rotation, Point3d.Origin));
            Assert.True((rotated.XAxis - line.XAxis).Length < 1e-5 && (rotated.YAxis - line.YAxis).Length < 1e-5);
            // The LINE speed of 50 mm/s is written as 0.05 m/s.
            Assert.Equal(0.05, p[6], 6);
            Assert.Equal(new[] { "  sleep(0.5)", "  set_digital_out(0, True)" }, lines.Skip(3).Take(2));
            double[] joint = Numbers(lines[5]);
            // The joint command goes out as given, converted to radians, with its 45 deg/s speed
            // last.
            Assert.Equal(new[] { -15, -65, 85, -100, -80, 30, 45 }.Select(d => d * Math.PI / 180), joint, new ToleranceComparer(1e-5));
        }

        // The robot id is checked against the package before it is used: the checker's message, no file.
        [Theory]
        [InlineData(1, true, "Format_UR6DoFArmComponent: the id 1 is out of range, it must be an integer from 0 to 0.")]
        [InlineData(-1, true, "Format_UR6DoFArmComponent: the id -1 is out of range, it must be an integer from 0 to 0.")]
        [InlineData(0, false, "Format_UR6DoFArmComponent: the id 0 is out of range, there is no id to choose.")]
        public void RobotIdOutsideThePackageGivesTheCheckersMessageAndWritesNothing(int robotId, bool withPackage, string message)
        {
            string file = Path.Combine(Path.GetTempPath(), "ur_component_bad_id.script");
            File.Delete(file);
            RobotPackage package = withPackage ? new RobotPackage(new List<RobotWrapper> { new RobotWrapper(UR5(), null, null) }) : null;

            // For a bad id the output is the checker's message, not "OK".
            Assert.Equal(message, Run(package, new List<X_CMD> { new X_CMD_Wait(1) }, robotId, file));
            Assert.False(File.Exists(file));
        }

        // ArmTaskFormat.GenerateOfflineProgram with the UR writer: files of at most 100 lines, each its own program.
        [Fact]
        public void OfflineProgramIsSavedInChunksOfAHundredCommands()
        {
            ArmXD arm = UR5();
            // There are 230 waits, and wait i lasts i seconds, so a chunk's first line shows which
            // command it starts at.
            var commands = Enumerable.Range(0, 230).Select(i => (X_CMD)new X_CMD_Wait(i)).ToList();
            // The writer type is looked up by name and built by reflection.
            Type writer = typeof(ArmXD).Assembly.GetType("OfflineGeneration.RobotProgramWriter");
            var task = new ArmTaskFormat(arm, commands, null, (t, map) => (OffLineGenerator)Activator.CreateInstance(writer, arm, commands, ((ArmTaskFormat)t).ComputedCMDs, map));
            string dir = Path.Combine(Path.GetTempPath(), "ur_chunks");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);

            Assert.True(task.GenerateOfflineProgram("job.script", dir));

            // 230 commands split as 100 + 100 + 30 give three files with _1 to _3 suffixes.
            Assert.Equal(new[] { "job_1.script", "job_2.script", "job_3.script" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f));
            string[] last = File.ReadAllLines(Path.Combine(dir, "job_3.script"));
            // Chunk 3 starts at command 200, and its def is named after the chunk file.
            Assert.Equal(new[] { "def job_3():", "  sleep(200)" }, last.Take(2));
            // The chunk holds 30 commands plus its def and end lines.
            Assert.Equal(30 + 2, last.Length);
            Assert.Equal(100 + 2, File.ReadAllLines(Path.Combine(dir, "job_1.script")).Length);
        }

        class ToleranceComparer : IEqualityComparer<double>
        {
            readonly double m_tol;
            public ToleranceComparer(double tol) { m_tol = tol; }
            public bool Equals(double a, double b) => Math.Abs(a - b) <= m_tol;
            /// <summary>
            /// Every value shares one hash, so values within the tolerance are never split apart by
            /// hashing.
            /// </summary>
            public int GetHashCode(double a) => 0;
        }
    }
}
