// Stand-in for Grasshopper's Grasshopper.Kernel.Data.GH_Path: the address {a;b;c} of a branch in a data tree.
using System;
using System.Linq;

namespace Grasshopper.Kernel.Data
{
    public sealed class GH_Path : IComparable<GH_Path>, IEquatable<GH_Path>
    {
        readonly int[] m_indices;

        public GH_Path(params int[] args) { m_indices = args == null || args.Length == 0 ? new[] { 0 } : (int[])args.Clone(); }
        public GH_Path(GH_Path other) { m_indices = (int[])other.m_indices.Clone(); }

        public int[] Indices => (int[])m_indices.Clone();

        public int CompareTo(GH_Path other)
        {
            if (other is null) return 1;
            int n = Math.Min(m_indices.Length, other.m_indices.Length);
            for (int i = 0; i < n; i++)
            {
                int c = m_indices[i].CompareTo(other.m_indices[i]);
                if (c != 0) return c;
            }
            return m_indices.Length.CompareTo(other.m_indices.Length);
        }

        public bool Equals(GH_Path other) => !(other is null) && m_indices.SequenceEqual(other.m_indices);
        public override bool Equals(object obj) => Equals(obj as GH_Path);
        public override int GetHashCode()
        {
            int h = 17;
            foreach (int i in m_indices) h = h * 31 + i;
            return h;
        }

        public override string ToString() => "{" + string.Join(";", m_indices) + "}";
    }
}
