// Stand-in for Grasshopper's Grasshopper.Kernel.GH_Param<T> and GH_PersistentParam<T>: a parameter holding a data tree
// of T (its volatile data, what a solution reads and writes) and, for persistent ones, data kept with the object
// (its persistent data, e.g. a default value), written to and read from a GH_IO chunk.
using System;
using System.Collections;
using System.Collections.Generic;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    public abstract class GH_Param<T> : GH_ActiveObject, IGH_Param, IGH_ParamData where T : class, IGH_Goo
    {
        protected GH_Structure<T> m_data = new GH_Structure<T>();

        protected GH_Param(string name, string nickname, string description, string category, string subcategory, GH_ParamAccess access)
            : base(name, nickname, description, category, subcategory)
        {
            Access = access;
        }

        public Type Type => typeof(T);

        public string TypeName
        {
            get
            {
                T probe = NewInstance();
                return probe != null ? probe.TypeName : typeof(T).Name;
            }
        }

        public GH_ParamAccess Access { get; set; }
        public bool Optional { get; set; }
        public GH_Structure<T> VolatileData => m_data;
        IGH_Structure IGH_Param.VolatileData => m_data;

        public override void CreateAttributes() { m_attributes = new GH_FloatingParamAttributes(this); }

        static T NewInstance()
        {
            if (typeof(T).IsAbstract || typeof(T).IsInterface || typeof(T).GetConstructor(Type.EmptyTypes) == null) return null;
            return (T)Activator.CreateInstance(typeof(T));
        }

        /// <summary>Turns a value into this parameter's goo: as it is, by the goo's CastFrom, or wrapped
        /// (for the goo interface). False with the reason when nothing fits.</summary>
        internal bool TryConvert(object data, out T goo, out string error)
        {
            goo = null;
            error = null;
            if (data == null) return true;
            if (data is T t) { goo = t; return true; }
            T fresh = NewInstance();
            if (fresh != null)
            {
                if (fresh.CastFrom(data) || (data is IGH_Goo g && fresh.CastFrom(g.ScriptVariable()))) { goo = fresh; return true; }
            }
            else if (typeof(T) == typeof(IGH_Goo))
            {
                goo = (T)GH_Convert.ToGoo(data);
                return true;
            }
            string from = data is IGH_Goo src ? src.TypeName : data.GetType().Name;
            error = string.Format("Data conversion failed from {0} to {1}", from, TypeName);
            return false;
        }

        private protected bool ConvertData(object data, out T goo)
        {
            if (TryConvert(data, out goo, out string error)) return true;
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, error);
            return false;
        }

        public void AddVolatileData(GH_Path path, int index, object data)
        {
            if (ConvertData(data, out T goo)) m_data.Insert(goo, path, index);
        }

        public void AddVolatileDataList(GH_Path path, IEnumerable list)
        {
            List<T> branch = m_data.EnsurePath(path);
            foreach (object data in list)
                if (ConvertData(data, out T goo)) branch.Add(goo);
        }

        bool IGH_ParamData.TryAppend(GH_Path path, object data, out string error)
        {
            if (!TryConvert(data, out T goo, out error)) return false;
            m_data.Append(goo, path);
            return true;
        }

        void IGH_ParamData.EnsurePath(GH_Path path) => m_data.EnsurePath(path);

        public override void ComputeData() { }

        public override void ClearData()
        {
            base.ClearData();
            m_data.Clear();
        }
    }

    /// <summary>What a component's solution needs from its output parameters without knowing their type.</summary>
    internal interface IGH_ParamData
    {
        bool TryAppend(GH_Path path, object data, out string error);
        void EnsurePath(GH_Path path);
    }

    public abstract class GH_PersistentParam<T> : GH_Param<T> where T : class, IGH_Goo
    {
        readonly GH_Structure<T> m_persistent = new GH_Structure<T>();

        protected GH_PersistentParam(string name, string nickname, string description, string category, string subcategory)
            : base(name, nickname, description, category, subcategory, GH_ParamAccess.item) { }

        public GH_Structure<T> PersistentData => m_persistent;

        /// <summary>Replaces the persistent data with the given values, converted to T, in branch {0}.</summary>
        public void SetPersistentData(params object[] values)
        {
            m_persistent.Clear();
            var path = new GH_Path(0);
            m_persistent.EnsurePath(path);
            foreach (object v in values)
                if (ConvertData(v, out T goo)) m_persistent.Append(goo, path);
        }

        /// <summary>Without other data the persistent data becomes the volatile data.</summary>
        public override void CollectData()
        {
            // Uses the persistent data whenever the volatile data is empty, whatever the sources,
            // unlike Grasshopper, which uses it only when the parameter has no sources.
            if (m_data.IsEmpty && !m_persistent.IsEmpty) m_data = m_persistent.Duplicate();
        }

        protected abstract GH_GetterResult Prompt_Singular(ref T value);
        protected abstract GH_GetterResult Prompt_Plural(ref List<T> values);

        public override bool Write(GH_IWriter writer)
        {
            base.Write(writer);
            GH_IWriter data = writer.CreateChunk("PersistentData");
            data.SetInt32("Count", m_persistent.PathCount);
            for (int b = 0; b < m_persistent.PathCount; b++)
            {
                GH_IWriter branch = data.CreateChunk("Branch", b);
                branch.SetString("Path", string.Join(";", m_persistent.Paths[b].Indices));
                List<T> items = m_persistent.Branches[b];
                branch.SetInt32("Count", items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    GH_IWriter item = branch.CreateChunk("Item", i);
                    item.SetBoolean("Null", items[i] == null);
                    if (items[i] == null) continue;
                    item.SetString("Type", items[i].GetType().FullName);
                    if (!items[i].Write(item)) return false;
                }
            }
            return true;
        }

        /// <summary>A goo type by full name, from the assemblies loaded so far.</summary>
        static Type FindType(string fullName)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = asm.GetType(fullName, false);
                if (t != null) return t;
            }
            throw new TypeLoadException("Data type " + fullName + " is not loaded");
        }

        public override bool Read(GH_IReader reader)
        {
            base.Read(reader);
            m_persistent.Clear();
            GH_IReader data = reader.FindChunk("PersistentData");
            if (data == null) return true;
            int branches = data.GetInt32("Count");
            for (int b = 0; b < branches; b++)
            {
                GH_IReader branch = data.FindChunk("Branch", b);
                string text = branch.GetString("Path");
                var path = new GH_Path(Array.ConvertAll(text.Split(';'), int.Parse));
                List<T> items = m_persistent.EnsurePath(path);
                int count = branch.GetInt32("Count");
                for (int i = 0; i < count; i++)
                {
                    GH_IReader item = branch.FindChunk("Item", i);
                    if (item.GetBoolean("Null")) { items.Add(null); continue; }
                    T goo = (T)Activator.CreateInstance(FindType(item.GetString("Type")));
                    if (!goo.Read(item)) return false;
                    items.Add(goo);
                }
            }
            return true;
        }
    }
}
