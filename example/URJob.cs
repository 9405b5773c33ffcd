/*
 * Turns a JSON job into the project's robot and command objects, runs one solve of a component on
 * them and prints the result. Run feeds five inputs in this order: commands first, then the
 * package, the output path, the robot id and the coefficient. It then calls ComputeData and prints
 * the messages, output 0 and the written file. StepJob also uses Arm and Command, so any change to
 * the JSON they accept affects both runners.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EltaFen;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;

namespace Example
{
    /// <summary>Runs the Format_UR6DoFArm component on a job file and prints its output and the program it wrote.
    /// The file holds the arguments of the project's own constructors (see ur_job.json):
    /// "robots": each an ArmXD(joints, links_m, tool_m, root_m, home_mm_deg) with its "system", joints as RobotJoint(j, alpha, beta, type, min, max);
    /// "commands": {"PTJ"|"PTJoint"|"LINE": plane [origin mm, X axis, Y axis], "deg_s", "mm_s"}, {"Joint": 10 values [mm, deg]},
    /// {"Wait": s}, {"Text": URScript}; "RobID", "Sim_Coeff".</summary>
    public static class URJob
    {
        public static void Run(IGH_Component component, string jobFile, string outputFile)
        {
            JObject job = JObject.Parse(File.ReadAllText(jobFile));
            var package = new RobotPackage(job["robots"].Select(r => new RobotWrapper(Arm(r), null, null)).ToList());
            List<X_CMD> commands = job["commands"].Select(Command).ToList();
            var path = new GH_Path(0);
            component.Params.Input[0].AddVolatileDataList(path, commands);
            component.Params.Input[1].AddVolatileData(path, 0, package);
            component.Params.Input[2].AddVolatileData(path, 0, outputFile);
            // An absent "RobID" or "Sim_Coeff" converts to null, which gives 0 and 1.0.
            component.Params.Input[3].AddVolatileData(path, 0, (int?)job["RobID"] ?? 0);
            component.Params.Input[4].AddVolatileData(path, 0, (double?)job["Sim_Coeff"] ?? 1.0);
            component.ComputeData();

            Console.WriteLine($"{component.Name} on {jobFile}: {package.List.Count} robot(s), {commands.Count} command(s)");
            foreach (var level in new[] { GH_RuntimeMessageLevel.Warning, GH_RuntimeMessageLevel.Error })
                foreach (string m in component.RuntimeMessages(level))
                    Console.WriteLine($"  {level}: {m}");
            Console.WriteLine("  ReadMe!: " + string.Join(" | ", component.Params.Output[0].VolatileData.AllData(true)));
            // The file is read after the solve whenever it exists, so a file left by an earlier
            // run is printed even if this solve wrote nothing.
            if (File.Exists(outputFile))
                Console.WriteLine($"  {outputFile}:\n    " + string.Join("\n    ", File.ReadAllLines(outputFile)));
        }

        internal static ArmXD Arm(JToken r)
        {
            // Joint k takes index k from its position in the array. An empty type string throws
            // IndexOutOfRangeException on [0].
            var joints = r["joints"].Select((j, i) => new RobotJoint(i, (double)j[0], (double)j[1], ((string)j[2])[0], (float)j[3], (float)j[4])).ToList();
            var links = r["links_m"].Select(t => Transform.Translation((double)t[0], (double)t[1], (double)t[2])).ToList();
            double[] tool = r["tool_m"].ToObject<double[]>();
            // Only tool_m's first three values are read, as a translation; the rotation
            // Quat(1,0,0,0) and the vector (0,0,1) are fixed.
            var endEffector = new EndEffector(new MyMath.RigidTransform(new MyMath.Quat(1, 0, 0, 0), new MyMath.Vec3f((float)tool[0], (float)tool[1], (float)tool[2])), new MyMath.Vec3f(0, 0, 1), (LinkGroup)null);
            var arm = new ArmXD(joints, links, endEffector, Plane(r["root_m"]), new List<LinkGroup>(), r["home_mm_deg"].ToObject<List<double>>());
            arm.System = (string)r["system"];
            return arm;
        }

        internal static X_CMD Command(JToken c)
        {
            // The first property names the command, so the kind must come first. For example,
            // {"deg_s": 20, "LINE": [...]} is read as kind "deg_s" and throws below.
            var p = (JProperty)c.First;
            // Example: {"PTJ": [...]} on its own gets deg_s 10 and mm_s 100.
            double deg_s = (double?)c["deg_s"] ?? 10, mm_s = (double?)c["mm_s"] ?? 100;
            switch (p.Name)
            {
                case "PTJ": return new X_CMD_PTJ(Plane(p.Value), deg_s, mm_s);
                case "PTJoint": return new X_CMD_PTJoint(Plane(p.Value), deg_s, mm_s);
                // LINE takes only the linear speed; deg_s is read but not used.
                case "LINE": return new X_CMD_LINE(Plane(p.Value), mm_s);
                case "Joint": return new X_CMD_Joint(p.Value.ToObject<List<double>>(), deg_s, mm_s);
                case "Wait": return new X_CMD_Wait((double)p.Value);
                case "Text": return new X_CMD_CustomText((string)p.Value);
            }
            throw new ArgumentException("unknown command " + p.Name);
        }

        static Plane Plane(JToken v)
        {
            // Fewer than nine numbers throw IndexOutOfRangeException, and extra ones are ignored.
            // For example, [0,0,100, 1,0,0, 0,1,0] gives origin (0,0,100) with its X and Y axes
            // along world x and y.
            double[] a = v.ToObject<double[]>();
            return new Plane(new Point3d(a[0], a[1], a[2]), new Vector3d(a[3], a[4], a[5]), new Vector3d(a[6], a[7], a[8]));
        }
    }
}
