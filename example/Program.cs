/*
 * Main first cuts the --ur and --step options, with their arguments, out of the command line and
 * treats what is left as plug-in paths. Each path goes through PluginHost.Load, and the loaded
 * assembly info, objects and component parameters are printed while the two job components are
 * remembered by type name. Main then lists the categories the component server reports. It returns
 * 1 if a requested job has no component, and otherwise runs the UR job before the step job and
 * returns 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;

namespace Example
{
    /// <summary>Loads the plug-ins (arguments: their paths; default ABBRealtime.dll and EltaFen.dll beside this
    /// program) and prints what they registered; with "--ur job.json program-file" it then runs the
    /// Format_UR6DoFArm component on the job (see URJob) and prints its output; with "--step job.json mode path" it
    /// runs the Step6DoFArm component on such a job (see StepJob).</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // --ur consumes the two arguments after it: for {a.dll, --ur, job.json, prog.txt,
            // b.dll}, ur is 1, urArgs is {job.json, prog.txt}, and the removal leaves {a.dll,
            // b.dll}.
            int ur = Array.IndexOf(args, "--ur");
            string[] urArgs = ur >= 0 ? args.Skip(ur + 1).Take(2).ToArray() : null;
            if (ur >= 0) args = args.Take(ur).Concat(args.Skip(ur + 3)).ToArray();
            // Searched only after the --ur triple is removed, so step indexes the shortened array;
            // --step consumes three arguments the same way, and only the first occurrence of each
            // option is taken.
            int step = Array.IndexOf(args, "--step");
            string[] stepArgs = step >= 0 ? args.Skip(step + 1).Take(3).ToArray() : null;
            if (step >= 0) args = args.Take(step).Concat(args.Skip(step + 4)).ToArray();
            IGH_DocumentObject urComponent = null, stepComponent = null;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // When every argument was an option, the two default plug-ins are taken from the
            // program's base directory.
            string[] files = args.Length > 0 ? args : new[] { Path.Combine(dir, "ABBRealtime.dll"), Path.Combine(dir, "EltaFen.dll") };
            foreach (string file in files)
            {
                PluginHost.Loaded p = PluginHost.Load(file);
                Console.WriteLine($"plug-in {p.Assembly.GetName().Name} ({Path.GetFileName(file)})");
                foreach (string error in p.TypeLoadErrors)
                    Console.WriteLine("  types not loaded: " + error);
                foreach (GH_AssemblyInfo info in p.Infos)
                    Console.WriteLine($"  info: {info.Name}, {info.Description}, id {info.Id}, icon {Size(info.Icon)}");
                foreach (IGH_DocumentObject obj in p.Objects)
                {
                    // Matched by simple type name only, without namespace; if several plug-ins
                    // hold such a type, the one loaded last wins.
                    if (obj.GetType().Name == "Format_UR6DoFArmComponent") urComponent = obj;
                    if (obj.GetType().Name == "Step6DoFArmComponent") stepComponent = obj;
                    Console.WriteLine($"  {obj.GetType().Name}: \"{obj.Name}\" ({obj.NickName}) in {obj.Category} > {obj.SubCategory}, " +
                                      $"{obj.Exposure}, icon {Size(obj.Icon_24x24)}, attributes {obj.Attributes?.GetType().Name}, id {obj.ComponentGuid}");
                    // Components list their input and output parameters; a stand-alone parameter
                    // object prints the data type it carries instead.
                    if (obj is IGH_Component c)
                    {
                        Console.WriteLine("    inputs:  " + string.Join(", ", c.Params.Input.Select(Describe)));
                        Console.WriteLine("    outputs: " + string.Join(", ", c.Params.Output.Select(Describe)));
                    }
                    else if (obj is IGH_Param prm)
                        Console.WriteLine($"    carries: {prm.TypeName} ({prm.Type.Name})");
                }
            }
            Console.WriteLine("categories:");
            foreach (string cat in Instances.ComponentServer.Categories)
                Console.WriteLine($"  {cat}: icon {Size(Instances.ComponentServer.GetCategoryIcon(cat))}, symbol '{Instances.ComponentServer.GetCategorySymbolName(cat)}'");
            // && binds tighter than ||, so this reads (UR job asked for and no UR component) or
            // (step job asked for and no step component); a job that was not requested never fails
            // the run.
            if (urArgs != null && urComponent == null || stepArgs != null && stepComponent == null)
            {
                Console.WriteLine("the plug-ins hold no Format_UR6DoFArmComponent / Step6DoFArmComponent for the job");
                return 1;
            }
            if (urArgs != null)
                URJob.Run((IGH_Component)urComponent, urArgs[0], urArgs[1]);
            if (stepArgs != null)
                StepJob.Run((IGH_Component)stepComponent, stepArgs[0], stepArgs[1], stepArgs[2]);
            return 0;
        }

        /// <summary>
        /// Gives, e.g., "Name [N] Number item optional" from the parameter's name, nickname, type
        /// name and access.
        /// </summary>
        static string Describe(IGH_Param p) => $"{p.Name} [{p.NickName}] {p.TypeName} {p.Access}{(p.Optional ? " optional" : "")}";

        /// <summary>
        /// "none" for a missing icon, otherwise width by height such as "24x24".
        /// </summary>
        static string Size(Bitmap b) => b == null ? "none" : $"{b.Width}x{b.Height}";
    }
}
