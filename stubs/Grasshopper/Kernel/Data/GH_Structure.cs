// Stand-in for Grasshopper's Grasshopper.Kernel.Data.IGH_Structure and GH_Structure<T>: a data tree, i.e. lists of
// values (branches) kept in path order.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Data
{
    public interface IGH_Structure
    {
        int PathCount { get; }
        int DataCount { get; }
        bool IsEmpty { get; }
        IList<GH_Path> Paths { get; }
        IList get_Branch(GH_Path path);
        IEnumerable<IGH_Goo> AllData(bool skipNulls);
        void Clear();
    }

    public class GH_Structure<T> : IGH_Structure where T : IGH_Goo
    {
        readonly SortedList<GH_Path, List<T>> m_data = new SortedList<GH_Path, List<T>>();

        public GH_Structure() { }

        public int PathCount => m_data.Count;
        public int DataCount => m_data.Values.Sum(b => b.Count);
        public bool IsEmpty => DataCount == 0;
        public IList<GH_Path> Paths => m_data.Keys;
        public IList<List<T>> Branches => m_data.Values;

        public List<T> this[GH_Path path] => m_data.TryGetValue(path, out List<T> b) ? b : null;
        public IList get_Branch(GH_Path path) => this[path];

        /// <summary>The branch at <paramref name="path"/>, created empty when missing.</summary>
        public List<T> EnsurePath(GH_Path path)
        {
            if (!m_data.TryGetValue(path, out List<T> b))
            {
                b = new List<T>();
                m_data.Add(path, b);
            }
            return b;
        }

        public void Append(T data, GH_Path path) => EnsurePath(path).Add(data);
        public void AppendRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);

        /// <summary>Puts <paramref name="data"/> at <paramref name="index"/> of the branch, growing it with nulls as needed.</summary>
        public void Insert(T data, GH_Path path, int index)
        {
            List<T> b = EnsurePath(path);
            while (b.Count < index) b.Add(default(T));
            if (index < b.Count) b[index] = data; else b.Add(data);
        }

        public IEnumerable<IGH_Goo> AllData(bool skipNulls)
        {
            foreach (List<T> b in m_data.Values)
                foreach (T item in b)
                    if (!skipNulls || item != null) yield return item;
        }

        public void Clear() => m_data.Clear();

        /// <summary>
        /// Shares the items with the copy, unlike Grasshopper's Duplicate, which duplicates each
        /// item; only the paths and branch lists are new.
        /// </summary>
        public GH_Structure<T> Duplicate()
        {
            var s = new GH_Structure<T>();
            foreach (var kv in m_data) s.AppendRange(kv.Value, new GH_Path(kv.Key));
            return s;
        }

        public override string ToString() => string.Format("Tree (Branches={0}, Items={1})", PathCount, DataCount);
    }
}
