using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Grasshopper.Kernel;

namespace Example
{
    /// <summary>Grasshopper's part of loading a plug-in assembly, no more.</summary>
    public static class PluginHost
    {
        public class Loaded
        {
            public Assembly Assembly;
            public List<GH_AssemblyInfo> Infos = new List<GH_AssemblyInfo>();
            public List<IGH_DocumentObject> Objects = new List<IGH_DocumentObject>();
            /// <summary>Why some types could not be loaded (e.g. the WPF window: WPF is not there under Mono).</summary>
            public List<string> TypeLoadErrors = new List<string>();
        }

        /// <summary>Loads the assembly at <paramref name="path"/>: its assembly info, its priority loaders
        /// (an Abort stops the load), then one instance of every public object type with a public parameterless
        /// constructor, with its attributes.</summary>
        public static Loaded Load(string path)
        {
            var loaded = new Loaded { Assembly = Assembly.LoadFrom(Path.GetFullPath(path)) };
            Type[] types;
            try { types = loaded.Assembly.GetExportedTypes(); }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(t => t != null && t.IsVisible).ToArray();
                loaded.TypeLoadErrors.AddRange(e.LoaderExceptions.Select(x => x.Message).Distinct());
            }
            foreach (Type t in Instantiable(types, typeof(GH_AssemblyInfo)))
                loaded.Infos.Add((GH_AssemblyInfo)Activator.CreateInstance(t));
            foreach (Type t in Instantiable(types, typeof(GH_AssemblyPriority)))
                if (((GH_AssemblyPriority)Activator.CreateInstance(t)).PriorityLoad() == GH_LoadingInstruction.Abort)
                    return loaded;
            foreach (Type t in Instantiable(types, typeof(IGH_DocumentObject)))
            {
                var obj = (IGH_DocumentObject)Activator.CreateInstance(t);
                obj.CreateAttributes();
                loaded.Objects.Add(obj);
            }
            return loaded;
        }

        static IEnumerable<Type> Instantiable(Type[] types, Type baseType) =>
            types.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && baseType.IsAssignableFrom(t)
                             && t.GetConstructor(Type.EmptyTypes) != null);
    }
}
