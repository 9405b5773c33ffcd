// Stand-in for GH_IO's GH_IO.Serialization.GH_LooseChunk: an in-memory chunk holding named (and indexed) items
// and nested chunks; what is written through GH_IWriter reads back through GH_IReader.
using System;
using System.Collections.Generic;
using GH_IO.Types;

namespace GH_IO.Serialization
{
    /// <summary>
    /// Keeps everything in memory only; GH_IO's GH_LooseChunk can also write itself out and read
    /// itself back as XML or binary (Serialize_Xml, Deserialize_Binary and the like), which this
    /// stub cannot do.
    /// </summary>
    public class GH_LooseChunk : GH_IWriter, GH_IReader
    {
        readonly Dictionary<string, object> m_items = new Dictionary<string, object>();
        readonly List<GH_LooseChunk> m_chunks = new List<GH_LooseChunk>();

        public GH_LooseChunk(string name) : this(name, -1) { }
        public GH_LooseChunk(string name, int index)
        {
            Name = name;
            Index = index;
        }

        public string Name { get; }
        public int Index { get; }

        static string Key(string name, int index) => index < 0 ? name : name + "\u0001" + index;

        void Set(string name, int index, object value)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            m_items[Key(name, index)] = value;
        }

        T Get<T>(string name, int index)
        {
            if (!m_items.TryGetValue(Key(name, index), out object v))
                throw new KeyNotFoundException(string.Format("Item '{0}'{1} is not present in chunk '{2}'", name, index < 0 ? "" : "(" + index + ")", Name));
            if (!(v is T))
                throw new InvalidCastException(string.Format("Item '{0}' in chunk '{1}' is a {2}, not a {3}", name, Name, v?.GetType().Name, typeof(T).Name));
            return (T)v;
        }

        bool TryGet<T>(string name, ref T value)
        {
            if (m_items.TryGetValue(Key(name, -1), out object v) && v is T t) { value = t; return true; }
            return false;
        }

        public void SetBoolean(string item_name, bool item_value) => Set(item_name, -1, item_value);
        public void SetInt32(string item_name, int item_value) => Set(item_name, -1, item_value);
        public void SetInt32(string item_name, int item_index, int item_value) => Set(item_name, item_index, item_value);
        public void SetDouble(string item_name, double item_value) => Set(item_name, -1, item_value);
        public void SetDouble(string item_name, int item_index, double item_value) => Set(item_name, item_index, item_value);
        public void SetString(string item_name, string item_value) => Set(item_name, -1, item_value);
        public void SetString(string item_name, int item_index, string item_value) => Set(item_name, item_index, item_value);
        public void SetGuid(string item_name, Guid item_value) => Set(item_name, -1, item_value);
        public void SetPoint3D(string item_name, GH_Point3D item_value) => Set(item_name, -1, item_value);

        public GH_IWriter CreateChunk(string chunk_name) => CreateChunk(chunk_name, -1);
        public GH_IWriter CreateChunk(string chunk_name, int chunk_index)
        {
            var c = new GH_LooseChunk(chunk_name, chunk_index);
            m_chunks.Add(c);
            return c;
        }

        public bool ItemExists(string name) => m_items.ContainsKey(Key(name, -1));
        public bool ItemExists(string name, int index) => m_items.ContainsKey(Key(name, index));
        public bool GetBoolean(string item_name) => Get<bool>(item_name, -1);
        public int GetInt32(string item_name) => Get<int>(item_name, -1);
        public int GetInt32(string item_name, int item_index) => Get<int>(item_name, item_index);
        public double GetDouble(string item_name) => Get<double>(item_name, -1);
        public double GetDouble(string item_name, int item_index) => Get<double>(item_name, item_index);
        public string GetString(string item_name) => Get<string>(item_name, -1);
        public string GetString(string item_name, int item_index) => Get<string>(item_name, item_index);
        public Guid GetGuid(string item_name) => Get<Guid>(item_name, -1);
        public GH_Point3D GetPoint3D(string item_name) => Get<GH_Point3D>(item_name, -1);
        public bool TryGetInt32(string item_name, ref int value) => TryGet(item_name, ref value);

        public GH_IReader FindChunk(string name) => m_chunks.Find(c => c.Name == name);
        public GH_IReader FindChunk(string name, int index) => m_chunks.Find(c => c.Name == name && c.Index == index);
        public bool ChunkExists(string name) => m_chunks.Exists(c => c.Name == name);
    }
}
