using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;

namespace Example
{
    /// <summary>Loads the plug-ins (arguments: their paths; default ABBRealtime.dll and EltaFen.dll beside this
    /// program) and prints what they registered.</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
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
                    Console.WriteLine($"  {obj.GetType().Name}: \"{obj.Name}\" ({obj.NickName}) in {obj.Category} > {obj.SubCategory}, " +
                                      $"{obj.Exposure}, icon {Size(obj.Icon_24x24)}, attributes {obj.Attributes?.GetType().Name}, id {obj.ComponentGuid}");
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
            return 0;
        }

        static string Describe(IGH_Param p) => $"{p.Name} [{p.NickName}] {p.TypeName} {p.Access}{(p.Optional ? " optional" : "")}";

        static string Size(Bitmap b) => b == null ? "none" : $"{b.Width}x{b.Height}";
    }
}
