/*
 * Tests a robot-motion kernel and its service helpers. MotionTests fill commands one after
 * another, each fill taking the previous one, then compute each state from the state before it.
 * They check that times add up, that forward kinematics matches each state, that the list helpers
 * give the same chain, that line interpolation stays straight, that JSON commands round trip and
 * that IK rejects joints past their limits. ServiceTests run a loopback HttpListener whose answer
 * is a function of the request, and check the HTTP clients, progress events, account DTO JSON, the
 * logger file, zip round trips and a rigid body falling onto ground faces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MyCore;
using MyMath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kernel.Tests
{
    public class MotionTests
    {
        /// <summary>
        /// Shared by all tests; the test that changes joint limits works on CopyOfKR6 instead,
        /// leaving this robot's pose type untouched.
        /// </summary>
        static readonly PureRobot KR6 = Common_Value.KR6;
        /// <summary>
        /// Root sits at (100, -50, 20) with X along world Y and Y along world -X, a 90 deg turn
        /// about Z; Root * pose maps base poses into world.
        /// </summary>
        static readonly Frame Root = new Frame(new Vec3f(100, -50, 20), new Vec3f(0, 1, 0), new Vec3f(-1, 0, 0));

        /// <summary>
        /// Angles are given in degrees for readability and handed on in radians.
        /// </summary>
        static Angle6Radian Deg(params float[] d) => new Angle6Degree(KR6, d).ToRadian();

        // pose (in the robot's base) of the TCP at the given joint angles
        static Pose PoseAt(Angle6Radian a, float dx = 0, float dy = 0, float dz = 0)
        {
            // The TCP is computed from a WorldXY root, so the pose is in the robot's base frame.
            Frame f = KR6.GetTCPFromAngle(a, KR6.ToolFrame, Frame.WorldXY);
            Euler_ZYX_deg e = new Euler_ZYX_deg(f.GetTFRigid());
            // dx, dy and dz shift only the position and keep the orientation; they build the line
            // target 40, -60, 30 away from the PTP target.
            return new Pose(f.Origin.X + dx, f.Origin.Y + dy, f.Origin.Z + dz, e.A_deg, e.B_deg, e.C_deg);
        }

        static void Near(Frame a, Frame b, float tol = 0.05f)
        {
            // Origins must agree within 0.05 and the X and Y axes within 1e-3; the Z axes are not
            // compared.
            Assert.True((a.Origin - b.Origin).Norm < tol, a + " <> " + b);
            Assert.True((a.XAxis - b.XAxis).Norm < 1e-3 && (a.YAxis - b.YAxis).Norm < 1e-3, a + " <> " + b);
        }

        static PureRobot CopyOfKR6()
        {
            // Every public field is copied by reflection from the shared robot, then a new pose
            // type is set, so limits changed on the copy do not reach KR6's own pose type.
            PureRobot r = new PureRobot();
            foreach (var f in typeof(PureRobot).GetFields())
                f.SetValue(r, f.GetValue(KR6));
            r.TargetRobotPoseType = new RobotPoseType();
            return r;
        }

        /// <summary>
        /// Nine commands: start angles, PTP to the pose at b, a line to an offset pose, an angle
        /// move, a new root, a digital out, custom text, a wait and a PTP back to the same pose.
        /// </summary>
        static List<CMD> Commands(Angle6Radian start, Angle6Radian b, Frame newRoot)
        {
            // p1 is reached by both PTPs; the second one comes after the root change.
            Pose p1 = PoseAt(b);
            return new List<CMD>
            {
                new CMD_Result(start, KR6, Root) { robot = KR6 },
                new CMD_PTP(new EAValue(1, 2, 3, 4), p1, 0.8f, KR6.CalcPoseConfig(b), "200"),
                new CMD_Line(new EAValue(5, 6, 7, 8), PoseAt(b, 40, -60, 30), 1, 250),
                new CMD_Angle(Deg(10, -80, 100, 20, 30, -40), 0.5f),
                new CMD_SetRoot(newRoot),
                new CMD_DigOut("o1", true),
                new CMD_Custom("$OUT[3]=TRUE"),
                new CMD_Wait(0.75f),
                new CMD_PTP(new EAValue(0, 0, 0, 0), p1, 1f, KR6.CalcPoseConfig(b), "fine"),
            };
        }

        static List<CMDComputeState> ComputeChain(List<CMD> cmds)
        {
            // The chain has to start with a CMD_Result, whose angles give the start state in Root.
            CMD_Result res = (CMD_Result)cmds[0];
            ICMDFillState fill = res.GetFilledCMD();
            var states = new List<CMDComputeState> { res.GetCompStateFirst(Root, KR6) };
            foreach (CMD c in cmds.Skip(1))
            {
                // Each fill takes the previous fill, so values such as external axes carry forward
                // to commands that give none.
                fill = c.GetFilledCMD(fill);
                // Each state is computed from the last one, so states[i] belongs to cmds[i].
                states.Add(fill.GetComputedCMD(states[states.Count - 1]));
            }
            return states;
        }

        /// <summary>
        /// Start and target angles in degrees, spread over different joint regions.
        /// </summary>
        public static IEnumerable<object[]> Targets => new[]
        {
            new object[] { new float[] { 0, -90, 90, 0, 45, 0 }, new float[] { 30, -70, 80, 40, 50, -30 } },
            new object[] { new float[] { -20, -100, 110, -10, 30, 90 }, new float[] { -60, -50, 60, -80, -40, 120 } },
            new object[] { new float[] { 45, -60, 70, 100, 60, 10 }, new float[] { 150, -110, 130, 10, 70, -150 } },
        };

        [Theory]
        [MemberData(nameof(Targets))]
        public void FillAndComputeChain_StatesMatchTheirTargets(float[] start, float[] target)
        {
            // New root at (500, 200, 0) with world-aligned axes.
            Frame newRoot = new Frame(new Vec3f(500, 200, 0), new Vec3f(1, 0, 0), new Vec3f(0, 1, 0));
            List<CMD> cmds = Commands(Deg(start), Deg(target), newRoot);
            List<CMDComputeState> states = ComputeChain(cmds);

            Assert.Equal(cmds.Count, states.Count);
            for (int i = 1; i < states.Count; i++)
            {
                CMDComputeState s = states[i];
                // FinishedTime adds up each TimeNeeded, compared to 3 decimals.
                Assert.Equal(states[i - 1].FinishedTime + s.TimeNeeded, s.FinishedTime, 3);
                // The pose configuration id stays in 0..7.
                Assert.InRange(s.PoseId, 0, 7);
                // forward kinematics of the state's angles gives back its TCP, and wrist * tool is the TCP
                Near(KR6.GetTCPFromAngle(s.Ang6, KR6.ToolFrame, s.RealRootFrame), s.RealTCPFrame);
                Near(s.RealWristFrame * KR6.ToolFrame, s.RealTCPFrame);
            }
            // The PTP ends at Root times its target pose, because the root change only comes
            // later, at index 4.
            Near(states[1].RealTCPFrame, Root * ((CMD_PTP)cmds[1]).TargetPose.ToFrame());
            Near(states[2].RealTCPFrame, Root * ((CMD_Line)cmds[2]).TargetPose.ToFrame());
            // The angle command reaches its joint values exactly.
            Assert.Equal(((CMD_Angle)cmds[3]).JointAngle.Values, states[3].Ang6.Values);
            // Index 7 is the wait; it takes its given 0.75.
            Assert.Equal(0.75f, states[7].TimeNeeded);
            // the set root reaches the PTP after it; the PTP runs at its own angular velocity, its time in ms (3000 per rad at angv 1)
            Near(states[8].RealRootFrame, newRoot);
            Near(states[8].RealTCPFrame, newRoot * ((CMD_PTP)cmds[8]).TargetPose.ToFrame());
            // Time is 3000 per radian of the largest joint change, divided by the angular velocity
            // 1; e.g. a largest change of 0.5 rad takes 1500.
            Assert.Equal(3000f * Angle6Radian.GetMaximalAngleDelta(states[7].Ang6, states[8].Ang6) / 1f, states[8].TimeNeeded, 3);
            // the angle command carries the external axes of the line before it
            Assert.Equal(new float[] { 5, 6, 7, 8 }, states[3].CommandFilled.ExternalAxisValue.ToData());
        }

        [Fact]
        public void CommandListHelpers_ComputeTheSameChainAndFindStateAtTime()
        {
            // Root lifted 300 above the world origin, with world-aligned axes.
            Frame newRoot = new Frame(new Vec3f(0, 0, 300), new Vec3f(1, 0, 0), new Vec3f(0, 1, 0));
            List<CMD> cmds = Commands(Deg(0, -90, 90, 0, 45, 0), Deg(30, -70, 80, 40, 50, -30), newRoot);
            List<CMDComputeState> chain = ComputeChain(cmds);
            // Same commands through the list helpers, which fill with the tool frame and Root.
            List<CMDComputeState> list = CMD_Common.GetComputeStateList(CMD_Common.GetFilledCommandList(cmds, KR6.ToolFrame, Root));

            Assert.Equal(chain.Count, list.Count);
            for (int i = 0; i < list.Count; i++)
                Near(chain[i].RealTCPFrame, list[i].RealTCPFrame);

            // a time inside each moving command: found by BSearchMin, its state lies between the neighbours
            foreach (int k in new[] { 1, 2, 3 })
            {
                // A time 40 % into command k.
                float t = list[k - 1].FinishedTime + 0.4f * list[k].TimeNeeded;
                // BSearchMin gives k, the index of the command running at t.
                Assert.Equal(k, list.BSearchMin(t));
                // The state is asked for with the time relative to the end of the previous
                // command.
                CurrentState cs = list[k].GetSimulateStateRobotCmd(list[k - 1], t - list[k - 1].FinishedTime, 0);
                // Command 2 is the line: the point lies on the segment (its distances to both ends
                // add up to the length) and 40 % along it.
                if (k == 2)
                {
                    Vec3f a = list[1].RealTCPFrame.Origin, b = list[2].RealTCPFrame.Origin, p = cs.RealTCPFrame.Origin;
                    Assert.Equal((b - a).Norm, (p - a).Norm + (b - p).Norm, 0.05f);
                    Assert.Equal(0.4f * (b - a).Norm, (p - a).Norm, 0.05f);
                }
                // For all three moves, each joint stays between its two end values, with 0.05 rad
                // slack.
                for (int j = 0; j < 6; j++)
                    Assert.InRange(cs.Ang.Values[j], Math.Min(list[k - 1].Ang6.Values[j], list[k].Ang6.Values[j]) - 0.05f, Math.Max(list[k - 1].Ang6.Values[j], list[k].Ang6.Values[j]) + 0.05f);
            }
        }

        [Fact]
        public void LineMovePump_InterpolatesAStraightLine()
        {
            Angle6Radian a = Deg(10, -80, 95, 20, 40, 10);
            // The target is the TCP at other angles, so it is reachable.
            Frame target = KR6.GetTCPFromAngle(Deg(-15, -70, 80, -20, 55, 30), KR6.ToolFrame, Frame.WorldXY);
            // Pump from angles a (cast to degrees) through Root to the world target, with 500 as
            // its speed.
            LineMovePump pump = new LineMovePump(KR6, (Angle6Degree)a, Root, target, 500);
            Vec3f s = pump.StartTCPFrame.Origin, e = target.Origin;
            // The pump's start TCP is the forward kinematics of a from a WorldXY root.
            Near(pump.StartTCPFrame, KR6.GetTCPFromAngle(a, KR6.ToolFrame, Frame.WorldXY));
            int steps = 0;
            // Runs 0.05 past GetTime, so the last interpolation is taken after the end of the
            // move.
            while (pump.LocalTime < pump.GetTime() + 0.05f)
            {
                pump.UpdateTime();
                Vec3f p = KR6.GetTCPFromAngle(pump.GetInterpolate().ToRadian(), KR6.ToolFrame, Frame.WorldXY).Origin;
                // Every interpolated TCP lies on the segment from start to target, within 0.05.
                Assert.Equal((e - s).Norm, (p - s).Norm + (e - p).Norm, 0.05f);
                steps++;
            }
            // More than ten steps shows the motion was sampled, not taken in a single jump.
            Assert.True(steps > 10);
            // After the end time, the interpolation rests at the target.
            Near(KR6.GetTCPFromAngle(pump.GetInterpolate().ToRadian(), KR6.ToolFrame, Frame.WorldXY), target);
        }

        /// <summary>
        /// One command of each serialisable kind, with non-default values so a lost field would
        /// change the text.
        /// </summary>
        public static IEnumerable<object[]> JsonCommands => new[]
        {
            new object[] { new CMD_PTP(new EAValue(1, 2, 3, 4), new Pose(400, 10, 600, 10, 20, 30), 0.5f, 3, "200") },
            new object[] { new CMD_Line(new EAValue(0, 0, 1, 0), new Pose(300, -20, 500, 0, 90, 0), 2, 150) { Turn = "fine" } },
            new object[] { new CMD_Angle(new Angle6Radian(new float[] { 0.1f, -1, 1.2f, 0, 0.3f, -2 }), 0.7f) },
            new object[] { new CMD_SetRoot(new Frame(new Vec3f(1, 2, 3), new Vec3f(0, 1, 0), new Vec3f(0, 0, 1))) { ExternalAxis = new EAValue(9, 8, 7, 6) } },
            new object[] { new CMD_DigOut("o7", true) },
            new object[] { new CMD_Custom("LIN P1 C_DIS") },
            new object[] { new CMD_Wait(1.5f) },
        };

        [Theory]
        [MemberData(nameof(JsonCommands))]
        public void JsonCmdText_ParsesBackToTheSameCommand(CMD cmd)
        {
            // Serialised with id 42.
            string text = cmd.ConvertToJSONCMD(42).ToString();
            CMD back = JsonConvert.DeserializeObject<JSON_CMD>(text).ConvertToCMD();
            // Parsing gives back the same concrete type and the same id.
            Assert.IsType(cmd.GetType(), back);
            Assert.Equal(42, back.Id);
            // Serialising again gives the same text, so every field written is read back.
            Assert.Equal(text, back.ConvertToJSONCMD(42).ToString());
        }

        [Fact]
        public void JsonCmd_UnknownType_GivesAPlainCommandThatCannotBeFilled()
        {
            // CMDtype 99 matches no known kind.
            CMD back = JsonConvert.DeserializeObject<JSON_CMD>("{\"id\":5,\"CMDtype\":99,\"CMDJSON\":null}").ConvertToCMD();
            // An unknown type gives a plain CMD that keeps its id and group number.
            Assert.Equal(typeof(CMD), back.GetType());
            Assert.Equal(5, back.Id);
            Assert.Equal(99, back.CMDGroup);
            // Filling it throws; the previous fill comes from an angle command with null angles.
            Assert.Throws<InvalidOperationException>(() => back.GetFilledCMD(new CMD_Angle(null, 0).GetFilledCMD(KR6, 0, 0, "", Frame.WorldXY, KR6.ToolFrame, Root)));
        }

        [Fact]
        public void ComputeList_MustStartFromJointAngles()
        {
            // No CMD_Result at the head of the list, so the chain has no start angles.
            var cmds = new List<CMD> { new CMD_PTP(new EAValue(), PoseAt(Deg(0, -90, 90, 0, 45, 0)), 1, 0, "") { robot = KR6 } };
            Assert.Throws<InvalidOperationException>(() => CMD_Common.GetComputeStateList(CMD_Common.GetFilledCommandList(cmds, KR6.ToolFrame, Root)));
        }

        [Fact]
        public void Ptp_UnreachablePose_Throws()
        {
            // A pose 3 m out cannot be reached, and computing the PTP throws.
            var cmds = new List<CMD> { new CMD_Result(Deg(0, -90, 90, 0, 45, 0), KR6, Root), new CMD_PTP(new EAValue(), new Pose(3000, 0, 400, 0, 90, 0), 1, 0, "") };
            Assert.Throws<ArgumentException>(() => ComputeChain(cmds));
        }

        [Fact]
        public void JointBeyondItsLimit_IsNotASolution()
        {
            PureRobot r = CopyOfKR6();
            Angle6Radian a = Deg(45, -80, 90, 10, 40, 0);
            // Configuration id of a, so the IK below picks the same branch.
            int id = r.CalcPoseConfig(a);
            RigidTransform wrist = r.GetWristFromAngle(a, Frame.WorldXY).GetTFRigid();
            // IK of the wrist transform gives back a, rounded to 4 decimals.
            Assert.Equal(a.Values, r.GetIKFromTF(wrist, id).Values.Select(x => (float)Math.Round(x, 4)).ToArray(), new FloatNear());

            // Joint 0 limited to +-0.2 rad; a's 45 deg (0.785 rad) lies outside.
            r.TargetRobotPoseType.AMinLimitShouldSatisfy[0] = new GeneralLimit(-0.2f, 0.2f);
            // The same IK now throws, because the only solution breaks the limit.
            Assert.Throws<ArgumentException>(() => r.GetIKFromTF(wrist, id));
            Angle6Radian res = null;
            // MOT_SLVDIR_Elmo returns false for the wrist given in Root.
            Assert.False(r.MOT_SLVDIR_Elmo(r.GetWristFromAngle(a, Root), Root.GetInverse(), id, a, new Ang6EC(0, 0, 0, 0, 0, 0), ref res));
        }

        [Fact]
        public void DefaultRobot_IKGivesBackTheAngles()
        {
            PureRobot r = new PureRobot();
            // The angles carry the robot they belong to.
            Angle6Radian a = new Angle6Radian(new float[] { 0.3f, -0.5f, 0.8f, 0.2f, 0.6f, -0.4f }) { Robot = r };
            // IK of forward kinematics gives back the angles on a robot with default settings.
            Assert.Equal(a.Values, r.GetIKFromTF(r.GetWristFromAngle(a, Frame.WorldXY).GetTFRigid(), r.CalcPoseConfig(a)).Values, new FloatNear());
        }

        [Fact]
        public void JointValueArithmetic_LeavesItsOperands()
        {
            JointValueGroup a = new JointValueGroup(new List<Joint_Value> { new MoveJoint_Value(1), new MoveJoint_Value(2) });
            JointValueGroup b = new JointValueGroup(new List<Joint_Value> { new MoveJoint_Value(10), new MoveJoint_Value(20) });
            Func<JointValueGroup, double[]> v = g => g.JointValueList.Select(j => j.Value_m_rad).ToArray();
            // Operators work element by element: a + b = 11, 22 and 2 * a = 2, 4.
            Assert.Equal(new double[] { 11, 22 }, v(a + b));
            Assert.Equal(new double[] { -9, -18 }, v(a - b));
            Assert.Equal(new double[] { 2, 4 }, v(2f * a));
            Assert.Equal(new double[] { 1, 2 }, v((a + b) - b));
            // a and b still hold their values afterwards, so the operators built new groups.
            Assert.Equal(new double[] { 1, 2 }, v(a));
            Assert.Equal(new double[] { 10, 20 }, v(b));
        }

        /// <summary>
        /// Compares floats within 1e-3; every value hashes to 0, so a comparison always falls
        /// through to Equals.
        /// </summary>
        class FloatNear : IEqualityComparer<float>
        {
            public bool Equals(float x, float y) => Math.Abs(x - y) < 1e-3;
            public int GetHashCode(float obj) => 0;
        }
    }

    public class ServiceTests
    {
        // a server on this machine at a free port: answers "METHOD path body"
        static (HttpListener, string) Serve(Func<HttpListenerRequest, string> answer)
        {
            // Binding to port 0 lets the system pick a free port, which is read and released for
            // HttpListener to use.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            var http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            // A background loop answers each request with answer(request) in UTF-8, with the
            // content length set.
            Task.Run(() =>
            {
                while (http.IsListening)
                {
                    HttpListenerContext c;
                    // GetContext throws once the listener is stopped or disposed, and that ends
                    // the loop.
                    try { c = http.GetContext(); } catch { return; }
                    byte[] body = Encoding.UTF8.GetBytes(answer(c.Request));
                    c.Response.ContentLength64 = body.Length;
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
            });
            // The caller disposes the listener, which ends the loop.
            return (http, url);
        }

        [Fact]
        public async Task SimpleHttpClient_GetPostDelete()
        {
            // The answer echoes method, path and body, separated by spaces.
            var (http, url) = Serve(r => r.HttpMethod + " " + r.Url.AbsolutePath + " " + new StreamReader(r.InputStream).ReadToEnd());
            using (http)
            using (var c = new SimpleHttpClient())
            {
                // A GET has no body, so the answer ends in a space.
                Assert.Equal("GET /users ", await c.GetDataByGetAsync(url + "users"));
                Assert.Equal("POST /login {\"Email\":\"a@b.c\"}", await c.GetDataByPostAsync(url + "login", "{\"Email\":\"a@b.c\"}"));
                // Only method, path and body are echoed, not the header value passed in.
                Assert.Equal("POST /tool x", await c.GetDataByPostAsyncWithHead(url + "tool", "Bearer t", "x"));
                Assert.Equal("DELETE /tool/3 ", await c.DeleteEntryAsync(url + "tool/3"));
            }
        }

        [Fact]
        public async Task HttpClientWithProgress_ReportsLinesAndBytes()
        {
            // Two lines, each ending in a newline; all characters are ASCII, so bytes equal
            // characters.
            string text = "{\"pos\":[1,2]}\nabc_xyz ~|\n";
            // /tail answers two lines with no newline after the last; every other path answers
            // text.
            var (http, url) = Serve(r => r.Url.AbsolutePath == "/tail" ? "a\nlast" : text);
            var events = new List<ProgressChangedEventArgs>();
            using (var c = new HttpClientWithProgress(url + "stream"))
            {
                c.ProgressChanged += (s, e) => events.Add(e);
                await c.StartDownload();
            }
            // The first two events carry the lines without their newlines.
            Assert.Equal(new[] { "{\"pos\":[1,2]}", "abc_xyz ~|" }, events.Take(2).Select(e => e.Text));
            // The last event's byte counts equal the length of the answer.
            Assert.Equal(text.Length, events.Last().BytesRead);
            Assert.Equal(text.Length, events.Last().TotalBytes);
            // a last line without its newline is reported too
            events.Clear();
            // Disposing the listener here also stops the server for the first client's path.
            using (http)
            using (var c = new HttpClientWithProgress(url + "tail"))
            {
                c.ProgressChanged += (s, e) => events.Add(e);
                await c.StartDownload();
                // receivedstr holds the last line, which had no newline.
                Assert.Equal("last", c.receivedstr);
            }
            // In this download the lines come in events whose TotalBytes is 0.
            Assert.Equal(new[] { "a", "last" }, events.Where(e => e.TotalBytes == 0).Select(e => e.Text));
        }

        [Fact]
        public void AccountDtos_SerialiseToTheirNames()
        {
            // Properties are written under their own names, in declaration order.
            Assert.Equal("{\"Email\":\"e\",\"Password\":\"p\"}", JsonConvert.SerializeObject(new UserLoginRequest { Email = "e", Password = "p" }));
            Assert.Equal("{\"Email\":\"e\",\"Password\":\"p\",\"ConfirmPassword\":\"q\"}", JsonConvert.SerializeObject(new UserRegistRequest { Email = "e", Password = "p", ConfirmPassword = "q" }));
            Assert.Equal("{\"Password\":\"p\",\"PasswordResetToken\":\"t\"}", JsonConvert.SerializeObject(new UsersResetPW { Password = "p", PasswordResetToken = "t" }));
            // The tool core and its pose nest under their property names.
            JObject tool = JObject.FromObject(new ToolUploadRequest { Email = "e", ToolCore = new Toolcore { Name = "gripper", Pose = new Pos_XYZ_Euler_ZYX(1, 2, 3, 4, 5, 6) } });
            Assert.Equal("gripper", (string)tool["ToolCore"]["Name"]);
            Assert.Equal(3f, (float)tool["ToolCore"]["Pose"]["Z"]);
        }

        [Fact]
        public async Task LoggerWritesItsFile_AndZipRoundTrips()
        {
            // A unique temp file, so runs do not share a log.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            Logger.WriteLog("first", path);
            Logger.WriteLog("second", path);
            // Each call appends one line.
            Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(path));
            File.Delete(path);

            // Non-ASCII text, CRLF and 5000 repeated x's, which compress well.
            string s = "Zip ünïcode {json: [1,2,3]}\r\n" + new string('x', 5000);
            byte[] z = CMD_Common.Zip(s);
            // The repeated run makes the zipped bytes shorter than the string.
            Assert.True(z.Length < s.Length);
            Assert.Equal(s, CMD_Common.Unzip(z));
            Assert.Equal(s, await CMD_Common.UnzipAsync(z));
        }

        [Fact]
        public void RigidMesh_FallsUnderGravityAndRestsOnTheFaces()
        {
            var verts = new List<Vec3f>();
            // The eight corners of a unit cube centred on the body origin.
            foreach (int x in new[] { -1, 1 }) foreach (int y in new[] { -1, 1 }) foreach (int z in new[] { -1, 1 })
                verts.Add(new Vec3f(0.5f * x, 0.5f * y, 0.5f * z));
            // Inertia of a unit cube of mass 1 about its centre: m * a^2 / 6 = 1/6 on the
            // diagonal.
            var inertia = new Mat3x3(new float[,] { { 1 / 6f, 0, 0 }, { 0, 1 / 6f, 0 }, { 0, 0, 1 / 6f } });
            // Mass 1, no faces, no rotation, centre 2 above the floor, at rest.
            var body = new RigidMesh(1, inertia, new List<FastFace>(), verts, Quat.Identity, new Vec3f(0, 0, 2), new Vec3f(0, 0, 0), new Vec3f(0, 0, 0));
            Vec3f up = new Vec3f(0, 0, 1);
            // Two triangles make a 10 by 10 floor at z = 0 with normal up.
            var ground = new List<Face>
            {
                new Face(new List<Vec3f> { new Vec3f(-5, -5, 0), new Vec3f(5, -5, 0), new Vec3f(5, 5, 0) }, up),
                new Face(new List<Vec3f> { new Vec3f(-5, -5, 0), new Vec3f(5, 5, 0), new Vec3f(-5, 5, 0) }, up),
            };
            // 30 steps of 0.01 s take the cube through 0.3 s of free fall, before any corner
            // reaches the floor.
            for (int i = 0; i < 30; i++)
                body.Update(ground, 0.01);
            // v = -9.81 * 0.3 = -2.943.
            Assert.Equal(-9.81 * 0.3, body.KState.Vel.Z, 2);
            // The 0.31 factor comes from the velocity being updated before the position in each
            // step: 9.81 * 0.01^2 * (1 + ... + 30) = 0.456, so z = 1.544.
            Assert.Equal(2 - 0.5 * 9.81 * 0.3 * 0.31, body.KState.Pos.Z, 2);
            // 300 more steps, 3 s, long enough for the cube to land and settle.
            for (int i = 0; i < 300; i++)
                body.Update(ground, 0.01);
            // At rest the centre sits half an edge, 0.5, above the floor.
            Assert.InRange(body.KState.Pos.Z, 0.45, 0.55);
            Assert.InRange(body.KState.Vel.Norm, 0, 0.2);
        }

        // one step of a vertex hitting the floor (restitution 0) applies one impulse and stops the vertex.
        [Theory]
        [InlineData(2, 1, 1, 1, 0, 0, 0, -0.001, 0, 0, -1, 0, 0, 0, 0, 0, 0, 0, 0)]
        [InlineData(3, 0.02, 0.03, 0.04, 0.1, 0.05, -0.05, 0.049, 0.2, 0, -0.8, 0, 0.5, 0, 0.2, -0.4989, 2.994, -3.492, 0.026)]
        public void RigidMesh_ContactStopsTheVertex(double m, float ix, float iy, float iz, float rx, float ry, float rz, float z,
            float vx, float vy, float vz, float wx, float wy, float wz, float ex, float evz, float ewx, float ewy, float ewz)
        {
            // A single vertex at offset r from the centre.
            var r = new Vec3f(rx, ry, rz);
            var inertia = new Mat3x3(new float[,] { { ix, 0, 0 }, { 0, iy, 0 }, { 0, 0, iz } });
            var body = new RigidMesh(m, inertia, new List<FastFace>(), new List<Vec3f> { r }, Quat.Identity, new Vec3f(0, 0, z), new Vec3f(vx, vy, vz), new Vec3f(wx, wy, wz));
            // One 0.01 s step onto a floor triangle at z = 0; the vertex starts on or just below
            // the floor and moves down.
            body.Update(new List<Face> { new Face(new List<Vec3f> { new Vec3f(-5, -5, 0), new Vec3f(5, -5, 0), new Vec3f(0, 5, 0) }, new Vec3f(0, 0, 1)) }, 0.01);
            var s = body.KState;
            // Expected linear velocity (X, 0, Z) and angular velocity; in the first case, a
            // centred vertex at -1 down, everything ends at 0.
            float[] e = { ex, 0, evz, ewx, ewy, ewz }, a = { s.Vel.X, s.Vel.Y, s.Vel.Z, s.Omg.X, s.Omg.Y, s.Omg.Z };
            for (int i = 0; i < 6; i++)
                Assert.True(Math.Abs(e[i] - a[i]) < 1e-3, $"{i}: expected {e[i]}, got {a[i]}");
            // The vertex velocity, body velocity plus the rotated omega x r, no longer points down
            // beyond 1e-3.
            Assert.True((s.Vel + new Mat3x3(s.Rot) * s.Omg.CrossProduct(r)).Z > -1e-3);
        }
    }
}
