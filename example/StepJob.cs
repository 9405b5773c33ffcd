/*
 * Drives one solve of a component from a JSON job file, reading robots and commands through
 * URJob's parsers so that both runners accept the same shapes. Run fills fixed input slots, calls
 * ComputeData once, and then prints the runtime messages, the component message and both outputs.
 * Input 2 is never filled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EltaFen;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Newtonsoft.Json.Linq;

namespace Example
{
    /// <summary>Runs the Step6DoFArm component on a job file of URJob's shape (see ur_job.json: robots[0] is the package's
    /// main robot, commands; optional "DataFlowIndexProprety": [[name, index], ...], "TargetPos_Euler2_XYZ_AbsJSON",
    /// "TargetPos_Calculated") with the output mode ("0": write the JSON program to path, "1": give it on the output)
    /// and prints its outputs and message.</summary>
    public static class StepJob
    {
        public static void Run(IGH_Component component, string jobFile, string mode, string path)
        {
            JObject job = JObject.Parse(File.ReadAllText(jobFile));
            // A job without "robots" or "commands" makes Select run on a null token, which throws
            // ArgumentNullException before any input is set.
            var package = new RobotPackage(job["robots"].Select(r => new RobotWrapper(URJob.Arm(r), null, null)).ToList());
            List<X_CMD> commands = job["commands"].Select(URJob.Command).ToList();
            var p = new GH_Path(0);
            component.Params.Input[0].AddVolatileData(p, 0, package);
            component.Params.Input[1].AddVolatileDataList(p, commands);
            int branch = 0;
            // Each [name, index] pair gets its own branch, {0}, {1} and so on, as a two-item list.
            // When the key is absent, the single pair ("main", 0) goes to {0}.
            foreach (JToken pair in job["DataFlowIndexProprety"] ?? new JArray { new JArray("main", 0) })
                component.Params.Input[3].AddVolatileDataList(new GH_Path(branch++), new object[] { (string)pair[0], (int)pair[1] });
            // A missing key converts to a null string, which is passed on as empty text.
            component.Params.Input[4].AddVolatileData(p, 0, (string)job["TargetPos_Euler2_XYZ_AbsJSON"] ?? "");
            component.Params.Input[5].AddVolatileData(p, 0, (string)job["TargetPos_Calculated"] ?? "");
            component.Params.Input[6].AddVolatileData(p, 0, mode);
            component.Params.Input[7].AddVolatileData(p, 0, path);
            component.ComputeData();

            Console.WriteLine($"{component.Name} on {jobFile}, mode {mode}: {commands.Count} command(s)");
            foreach (var level in new[] { GH_RuntimeMessageLevel.Warning, GH_RuntimeMessageLevel.Error })
                foreach (string m in component.RuntimeMessages(level))
                    Console.WriteLine($"  {level}: {m}");
            Console.WriteLine("  Message: " + component.Message);
            // Only the first non-null item of output 0, unwrapped, is checked; any other type
            // prints nothing here.
            if (component.Params.Output[0].VolatileData.AllData(true).FirstOrDefault()?.ScriptVariable() is ArmXDWrapperListTaskFormat task)
                Console.WriteLine($"  ArmXDWrapperListTaskFormat: {task.ComputedCMDs.Count} computed command(s), {task.TotalTime} s, TCP trajectory [m]: " +
                                  string.Join(" ", task.GetTCPTrajectory().Select(l => $"{l.From} -> {l.To};")));
            // Newlines inside an item are re-indented, so "a\nb" prints as two lines, each led by
            // four spaces.
            Console.WriteLine("  OfflineOutputPathOrData:\n    " + string.Join("\n    ", component.Params.Output[1].VolatileData.AllData(true).Select(g => g.ScriptVariable()?.ToString().Replace("\n", "\n    "))));
        }
    }
}
