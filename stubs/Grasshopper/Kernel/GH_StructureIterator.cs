// Stand-in for Grasshopper's Grasshopper.Kernel.GH_StructureIterator: the IGH_DataAccess a component's solution gets.
// It walks the input trees branch by branch (shorter trees repeat their last branch) and, inside a branch, item by
// item for item-access inputs (shorter lists repeat their last item); outputs go to the branch being solved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
    internal sealed class GH_StructureIterator : IGH_DataAccess
    {
        readonly GH_Component m_owner;
        readonly int m_branchCount;
        readonly IGH_Param m_governing;
        readonly bool[] m_gapDisabled;
        readonly bool[] m_outputSet;
        int m_branch = 0;
        int m_item = -1;
        int m_itemCount;
        int m_iteration = -1;

        internal GH_StructureIterator(GH_Component owner)
        {
            m_owner = owner;
            var sized = owner.Params.Input.Where(p => p.Access != GH_ParamAccess.tree).ToList();
            m_branchCount = Math.Max(1, sized.Count == 0 ? 1 : sized.Max(p => p.VolatileData.PathCount));
            m_governing = sized.OrderByDescending(p => p.VolatileData.PathCount).FirstOrDefault();
            m_gapDisabled = new bool[owner.Params.Output.Count];
            m_outputSet = new bool[owner.Params.Output.Count];
            m_itemCount = ItemCount(0);
        }

        int ItemCount(int branch)
        {
            int n = 1;
            foreach (IGH_Param p in m_owner.Params.Input)
                if (p.Access == GH_ParamAccess.item) n = Math.Max(n, Branch(p, branch).Count);
            return n;
        }

        static IList Branch(IGH_Param p, int branch)
        {
            IGH_Structure s = p.VolatileData;
            if (s.PathCount == 0) return new object[0];
            return s.get_Branch(s.Paths[Math.Min(branch, s.PathCount - 1)]);
        }

        GH_Path CurrentPath
        {
            get
            {
                if (m_governing == null || m_governing.VolatileData.PathCount == 0) return new GH_Path(0);
                IGH_Structure s = m_governing.VolatileData;
                return s.Paths[Math.Min(m_branch, s.PathCount - 1)];
            }
        }

        internal bool NextIteration()
        {
            m_item++;
            if (m_item >= m_itemCount)
            {
                m_branch++;
                if (m_branch >= m_branchCount) return false;
                m_item = 0;
                m_itemCount = ItemCount(m_branch);
            }
            m_iteration++;
            Array.Clear(m_outputSet, 0, m_outputSet.Length);
            Array.Clear(m_gapDisabled, 0, m_gapDisabled.Length);
            return true;
        }

        /// <summary>Gap logic (unless disabled for this iteration): an item output not set in this iteration gets a null so outputs stay in step with inputs.</summary>
        internal void CloseIteration()
        {
            for (int k = 0; k < m_outputSet.Length; k++)
            {
                if (m_outputSet[k] || m_gapDisabled[k]) continue;
                IGH_Param p = m_owner.Params.Output[k];
                var data = (IGH_ParamData)p;
                data.EnsurePath(CurrentPath);
                if (p.Access == GH_ParamAccess.item) data.TryAppend(CurrentPath, null, out string _);
            }
        }

        int InputIndex(string name)
        {
            int i = m_owner.Params.IndexOfInputParam(name);
            if (i < 0) m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("There is no input parameter named '{0}'", name));
            return i;
        }

        int OutputIndex(string name)
        {
            int i = m_owner.Params.IndexOfOutputParam(name);
            if (i < 0) m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("There is no output parameter named '{0}'", name));
            return i;
        }

        /// <summary>A goo as a Q: the goo itself, its value, its CastTo, a fresh Q goo's CastFrom, or a text/number/
        /// integer/point conversion.</summary>
        bool Convert<Q>(IGH_Goo item, ref Q destination)
        {
            if (item is Q direct) { destination = direct; return true; }
            object raw = item.ScriptVariable();
            if (raw is Q value) { destination = value; return true; }
            if (item.CastTo(out Q cast)) { destination = cast; return true; }
            Type q = typeof(Q);
            if (typeof(IGH_Goo).IsAssignableFrom(q) && !q.IsAbstract && !q.IsInterface && q.GetConstructor(Type.EmptyTypes) != null)
            {
                var goo = (IGH_Goo)Activator.CreateInstance(q);
                if (goo.CastFrom(item) || goo.CastFrom(raw)) { destination = (Q)(object)goo; return true; }
            }
            else
            {
                IGH_Goo primitive = q == typeof(string) ? new GH_String() : q == typeof(int) ? new GH_Integer()
                    : q == typeof(double) ? new GH_Number() : q == typeof(Point3d) ? (IGH_Goo)new GH_Point() : null;
                if (primitive != null && primitive.CastFrom(raw)) { destination = (Q)primitive.ScriptVariable(); return true; }
            }
            m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Data conversion failed from {0} to {1}", item.TypeName, q.Name));
            return false;
        }

        public bool GetData<T>(int index, ref T destination)
        {
            if (index < 0 || index >= m_owner.Params.Input.Count) return false;
            IGH_Param p = m_owner.Params.Input[index];
            if (p.Access != GH_ParamAccess.item)
            {
                m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Input parameter {0} has {1} access; GetData reads item access only", p.NickName, p.Access));
                return false;
            }
            IList branch = Branch(p, m_branch);
            if (branch.Count == 0) return false;
            var item = (IGH_Goo)branch[Math.Min(m_item, branch.Count - 1)];
            return item != null && Convert(item, ref destination);
        }

        public bool GetData<T>(string name, ref T destination)
        {
            int i = InputIndex(name);
            return i >= 0 && GetData(i, ref destination);
        }

        public bool GetDataList<T>(int index, List<T> list)
        {
            if (index < 0 || index >= m_owner.Params.Input.Count) return false;
            IList branch = Branch(m_owner.Params.Input[index], m_branch);
            if (branch.Count == 0) return false;
            foreach (IGH_Goo item in branch)
            {
                T value = default(T);
                if (item != null && !Convert(item, ref value)) return false;
                list.Add(value);
            }
            return true;
        }

        public bool GetDataList<T>(string name, List<T> list)
        {
            int i = InputIndex(name);
            return i >= 0 && GetDataList(i, list);
        }

        public bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo
        {
            tree = null;
            if (index < 0 || index >= m_owner.Params.Input.Count) return false;
            IGH_Structure source = m_owner.Params.Input[index].VolatileData;
            var result = new GH_Structure<T>();
            foreach (GH_Path path in source.Paths)
            {
                List<T> branch = result.EnsurePath(new GH_Path(path));
                foreach (IGH_Goo item in source.get_Branch(path))
                {
                    T value = default(T);
                    if (item != null && !Convert(item, ref value)) return false;
                    branch.Add(value);
                }
            }
            tree = result;
            return true;
        }

        public bool GetDataTree<T>(string name, out GH_Structure<T> tree) where T : IGH_Goo
        {
            tree = null;
            int i = InputIndex(name);
            return i >= 0 && GetDataTree(i, out tree);
        }

        public bool SetData(int paramIndex, object data)
        {
            if (paramIndex < 0 || paramIndex >= m_owner.Params.Output.Count) return false;
            m_outputSet[paramIndex] = true;
            var p = (IGH_ParamData)m_owner.Params.Output[paramIndex];
            if (p.TryAppend(CurrentPath, data, out string error)) return true;
            m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, error);
            return false;
        }

        public bool SetData(string paramName, object data)
        {
            int i = OutputIndex(paramName);
            return i >= 0 && SetData(i, data);
        }

        public void DisableGapLogic()
        {
            for (int k = 0; k < m_gapDisabled.Length; k++) m_gapDisabled[k] = true;
        }
    }
}
