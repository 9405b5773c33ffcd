using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Format_Step6DoFArm;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;
using Xunit;

namespace EltaFen.Tests
{
    // the Step6DoFArm component run through the host stand-in: the Step offline program (JSON) and the task format.
    public class StepComponentTests
    {
        // The six-joint arm of the kinematics tests, on a UR controller.
        static ArmXD SixJointArm()
        {
            ArmXD arm = ArmXDKinematicsTests.SixJointArm(Plane.WorldXY);
            arm.System = CommonValues.RobotUR;
            return arm;
        }

        // The TCP [mm] of the six arm joints [deg], on an arm of its own
        static Plane Tcp_mm(params double[] a)
        {
            ArmXD arm = SixJointArm();
            arm.GetArmTrfmSequence(arm.GetJointValueGroup(new List<double> { 0, 0, a[0], a[1], a[2], a[3], a[4], a[5], 0, 0 }));
            return arm.ArmOpt.CalPlane;
        }

        /// <summary>
        /// Inputs 0, 1 and 3 to 7 are filled, and input 2 gets no data. The path goes in only when
        /// given, so a mode "1" run has no path input at all.
        /// </summary>
        static Step6DoFArmComponent Run(object package, List<X_CMD> commands, string mode, string path)
        {
            var c = new Step6DoFArmComponent();
            var p = new GH_Path(0);
            c.Params.Input[0].AddVolatileData(p, 0, package);
            c.Params.Input[1].AddVolatileDataList(p, commands);
            c.Params.Input[3].AddVolatileDataList(p, new object[] { "J1", 1 });
            c.Params.Input[4].AddVolatileData(p, 0, "abs");
            c.Params.Input[5].AddVolatileData(p, 0, "calculated");
            c.Params.Input[6].AddVolatileData(p, 0, mode);
            if (path != null) c.Params.Input[7].AddVolatileData(p, 0, path);
            c.ComputeData();
            return c;
        }

        /// <summary>
        /// This is the first item of output i across all branches, unwrapped by ScriptVariable, or
        /// null when the output is empty.
        /// </summary>
        static object Output(IGH_Component c, int i) => c.Params.Output[i].VolatileData.AllData(true).FirstOrDefault()?.ScriptVariable();

        [Fact]
        public void ModeZeroWritesOneStepPerCommandAndModeOneOutputsTheSameProgram()
        {
            // The targets come from joint values, so the arm can reach each of them.
            Plane[] targets = { Tcp_mm(20, -70, 100, 30, 60, -40), Tcp_mm(25, -65, 95, 25, 55, -35), Tcp_mm(15, -72, 105, 35, 65, -45) };
            double[] vel_mm_s = { 50, 80, 120 };
            List<X_CMD> commands = targets.Select((t, i) => (X_CMD)new X_CMD_LINE(t, vel_mm_s[i])).ToList();
            // A fresh GUID per run keeps runs from reading each other's file. The finally block
            // deletes it.
            string path = Path.Combine(Path.GetTempPath(), "step6dofarm_" + Guid.NewGuid() + ".json");
            try
            {
                Step6DoFArmComponent c0 = Run(new RobotPackage(SixJointArm()), commands, "0", path);

                // A clean run raises neither warnings nor errors.
                Assert.Empty(c0.RuntimeMessages(GH_RuntimeMessageLevel.Warning).Concat(c0.RuntimeMessages(GH_RuntimeMessageLevel.Error)));
                JObject doc = JObject.Parse(File.ReadAllText(path));
                Assert.Equal(CommonValues.RobotUR, (string)doc["System"]);
                var steps = (JArray)doc["Steps"];
                Assert.Equal(targets.Length, steps.Count);
                for (int i = 0; i < targets.Length; i++)
                {
                    JToken pose = steps[i]["Pose"];
                    Assert.True(new Point3d((double)pose["X"], (double)pose["Y"], (double)pose["Z"]).DistanceTo(targets[i].Origin) < 1e-9);
                    // A, B and C are XYZ Euler angles in degrees. They must rebuild the target's X
                    // and Y axes to within 1e-5.
                    MyMath.Frame f = new MyMath.Frame(new MyMath.Euler_XYZ_deg((double)pose["A"], (double)pose["B"], (double)pose["C"]).RigidTF);
                    Assert.True(new Vector3d(f.XAxis.X, f.XAxis.Y, f.XAxis.Z).EpsilonEquals(targets[i].XAxis, 1e-5) &&
                                new Vector3d(f.YAxis.X, f.YAxis.Y, f.YAxis.Z).EpsilonEquals(targets[i].YAxis, 1e-5), $"step {i}: {pose}");
                    // The zero point is a placeholder numbered by step index, so step 2 holds
                    // {ARRY_ZEROPOINT_2}.
                    Assert.Equal("{ARRY_ZEROPOINT_" + i + "}", (string)steps[i]["ZeroPoint"]);
                    Assert.Equal(vel_mm_s[i], (double)steps[i]["Velocity"]["Value"]);
                }

                // the task format: the computed commands, their total time is the duration; a LINE takes distance / velocity
                var task = Assert.IsType<ArmXDWrapperListTaskFormat>(Output(c0, 0));
                Assert.Equal(commands.Count, task.ComputedCMDs.Count);
                // For example, step 2 takes |targets[1] to targets[2]| / 120 mm/s. Its distance is
                // measured from the step before it.
                Assert.Equal(targets[1].Origin.DistanceTo(targets[2].Origin) / vel_mm_s[2], task.ComputedCMDs[2].TimeNeeded_s, 6);
                Assert.True(task.TotalTime > 0);
                Assert.Equal(task.TotalTime, (double)doc["Duration_s"], 9);
                // The message ends with the total time after a newline and a leading space.
                Assert.Equal($"Offline file is written to {path}\n duration: {task.TotalTime} second(s)", c0.Message);
                // the TCP trajectory joins the solved TCPs [m] of the commands after the first (the home move)
                Line line = Assert.Single(task.GetTCPTrajectory());
                // The trajectory is in metres, so the targets in mm are scaled by 0.001.
                Assert.True(line.From.DistanceTo(targets[1].Origin * 0.001) < 1e-5 && line.To.DistanceTo(targets[2].Origin * 0.001) < 1e-5, line.ToString());

                Step6DoFArmComponent c1 = Run(new RobotPackage(SixJointArm()), commands, "1", null);
                Assert.Equal("Outputting GH Dictionary format", c1.Message);
                // Mode 1 writes no file, yet its output 1 holds the same JSON document as the mode
                // 0 file.
                Assert.True(JToken.DeepEquals(doc, JObject.Parse((string)Output(c1, 1))));
                Assert.Equal(commands.Count, Assert.IsType<ArmXDWrapperListTaskFormat>(Output(c1, 0)).ComputedCMDs.Count);
            }
            finally { File.Delete(path); }
        }

        // the task format the component gives: the home transition's state at a slider, and the file of the arm's state at each step
        [Fact]
        public void TaskFormatGivesTheHomeStateAndWritesTheArmStateOfEachStep()
        {
            var commands = new List<X_CMD> { new X_CMD_PTJ(Tcp_mm(20, -70, 100, 30, 60, -40), 30, 0), new X_CMD_LINE(Tcp_mm(25, -65, 95, 25, 55, -35), 50), new X_CMD_Wait(0.5) };
            var task = (ArmXDWrapperListTaskFormat)Output(Run(new RobotPackage(SixJointArm()), commands, "1", null), 0);
            // This takes ten joint values, drops the two leading virtual ones and uses the next
            // six.
            Plane Fk(IEnumerable<double> ten_deg) => Tcp_mm(ten_deg.Skip(2).Take(6).ToArray());
            foreach (double s in new[] { 0, 0.5, 1 })
            {
                X_Arm_State state = task.GetState_1st(s, out List<Transform> t);
                Plane fk = Fk(state.JointGroup.JointValueList.Select(v => v.Value_mm_deg));
                Assert.True(fk.Origin.DistanceTo(state.RealTCP_mm.Origin) < 1e-9 && fk.XAxis.EpsilonEquals(state.RealTCP_mm.XAxis, 1e-9), $"{s}: {fk} vs {state.RealTCP_mm}");
                // The translation of the last transform is the TCP in metres.
                Assert.True(new Point3d(t.Last().M03, t.Last().M13, t.Last().M23).DistanceTo(fk.Origin * 0.001) < 1e-9, $"{s}: {t.Last()}");
            }

            // The folder is passed with its trailing separator.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            try
            {
                // a second save, as when a downstream component solves once more, writes the file anew
                Assert.True(task.GenerateOfflineProgram("cell.txt", dir) && task.GenerateOfflineProgram("cell.txt", dir));
                double[][] rows = File.ReadAllLines(Path.Combine(dir, "cell.txt")).Select(l => l.Split(' ').Select(double.Parse).ToArray()).ToArray();
                // Two equal header rows come first, then one row per command: 2 + 3 = 5.
                Assert.Equal(2 + commands.Count, rows.Length);
                Assert.Equal(rows[0], rows[1]);
                for (int i = 0; i < commands.Count; i++)
                {
                    double[] computed = task.ComputedCMDs[i].JVG.JointValueList.Select(v => v.Value_mm_deg).ToArray();
                    // Each row matches the solved joint values of its command to within 0.01.
                    Assert.True(computed.Length == rows[2 + i].Length && computed.Zip(rows[2 + i], (a, b) => Math.Abs(a - b)).Max() < 0.01, $"{i}: {string.Join(" ", rows[2 + i])} vs {string.Join(" ", computed)}");
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        // A half turn (trace -1) gives its quaternion, not NaN; the end effector goos cast only to their own type.
        [Fact]
        public void ABBPoseOfAHalfTurnAndEndEffectorCasts()
        {
            // A half turn about (0,1,1) has the unit axis (0, sqrt 0.5, sqrt 0.5). Its quaternion
            // is (0, 0, sqrt 0.5, sqrt 0.5) up to sign, since q and -q are the same rotation.
            var q = new ABBPose(Transform.Rotation(Math.PI, new Vector3d(0, 1, 1), Point3d.Origin));
            // s makes Q3 positive, so either sign passes.
            double s = Math.Sign(q.Q3);
            Assert.True(new[] { q.Qw * s, q.Q1 * s, q.Q2 * s - Math.Sqrt(0.5), q.Q3 * s - Math.Sqrt(0.5) }.All(d => Math.Abs(d) < 1e-9), q.ToString());

            string text = null;
            var tool = new EndEffector(default(MyMath.RigidTransform), new MyMath.Vec3f(0, 0, 1));
            EndEffector asTool = null;
            // A cast to its own type gives back the same instance.
            Assert.True(new EndEffectorType(tool).CastTo(ref asTool) && asTool == tool);
            Assert.False(new EndEffectorType(tool).CastTo(ref text));
            Assert.False(new EndEffector_LinkGroupType(new EndEffector_SingleLink(default(MyMath.RigidTransform), new MyMath.Vec3f(0, 0, 1))).CastTo(ref text));
        }

        [Theory]
        [InlineData("empty path", "OfflineOutputJsonPath is empty, ignoring JSON output mode 0", null)]
        [InlineData("missing folder", null, "Step6DoFArm: an input is missing or the commands could not be written")]
        [InlineData("not a package", null, "Step6DoFArm: an input is missing or the commands could not be written")]
        [InlineData("empty package", null, "Solution exception:(RobotPackage)robot list empty")]
        public void ErrorsAreReported(string fault, string message, string report)
        {
            // "not a package" passes a string, and "empty package" passes a package with no robot.
            object package = fault == "not a package" ? "robot" : fault == "empty package" ? new RobotPackage() : (object)new RobotPackage(SixJointArm());
            // "missing folder" points into a GUID folder that is never created. The other cases
            // give an empty path.
            string path = fault == "missing folder" ? Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "p.json") : "";
            Step6DoFArmComponent c = Run(package, new List<X_CMD> { new X_CMD_LINE(Tcp_mm(20, -70, 100, 30, 60, -40), 50) }, "0", path);

            // Only the empty path sets a message. Every other fault leaves it null.
            Assert.Equal(message, c.Message);
            if (report != null)
                Assert.Contains(report, c.RuntimeMessages(GH_RuntimeMessageLevel.Warning).Concat(c.RuntimeMessages(GH_RuntimeMessageLevel.Error)));
            // In no case is a file written.
            Assert.False(File.Exists(path));
        }
    }
}
