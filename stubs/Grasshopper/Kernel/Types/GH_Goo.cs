// Stand-in for Grasshopper's Grasshopper.Kernel.Types.GH_Goo<T>: base of the data types that wrap a value of type T.
using GH_IO.Serialization;

namespace Grasshopper.Kernel.Types
{
    public abstract class GH_Goo<T> : IGH_Goo
    {
        protected T m_value;

        protected GH_Goo() { }
        protected GH_Goo(T internal_data) { m_value = internal_data; }
        protected GH_Goo(GH_Goo<T> other) { m_value = other.m_value; }

        public virtual T Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public abstract bool IsValid { get; }
        public abstract string TypeName { get; }
        public abstract string TypeDescription { get; }
        public abstract IGH_Goo Duplicate();
        public abstract override string ToString();

        /// <summary>Takes a T (or a goo holding one); false for anything else.</summary>
        public virtual bool CastFrom(object source)
        {
            if (source is GH_Goo<T> goo) source = goo.m_value;
            if (source is T t) { m_value = t; return true; }
            return false;
        }

        /// <summary>Hands the wrapped value on when it is a Q; false otherwise.</summary>
        public virtual bool CastTo<Q>(ref Q target)
        {
            if (m_value is Q q) { target = q; return true; }
            return false;
        }

        bool IGH_Goo.CastTo<Q>(out Q target)
        {
            target = default(Q);
            return CastTo(ref target);
        }

        public virtual object ScriptVariable() => m_value;
        public virtual bool Write(GH_IWriter writer) => true;
        public virtual bool Read(GH_IReader reader) => true;
    }
}
