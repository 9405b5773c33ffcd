// Stand-in for GH_IO's GH_IO.Serialization.GH_IWriter, and GH_IReader: the interfaces a component
// or data type writes its state to and reads it back from (items by name and optional index, nested chunks).
using System;
using GH_IO.Types;

namespace GH_IO.Serialization
{
    /// <summary>
    /// This interface and GH_IReader declare only a subset of GH_IO's members; the library's
    /// versions also have, for example, SetSingle/GetSingle and SetByteArray/GetByteArray.
    /// </summary>
    public interface GH_IWriter
    {
        void SetBoolean(string item_name, bool item_value);
        void SetInt32(string item_name, int item_value);
        void SetInt32(string item_name, int item_index, int item_value);
        void SetDouble(string item_name, double item_value);
        void SetDouble(string item_name, int item_index, double item_value);
        void SetString(string item_name, string item_value);
        void SetString(string item_name, int item_index, string item_value);
        void SetGuid(string item_name, Guid item_value);
        void SetPoint3D(string item_name, GH_Point3D item_value);
        GH_IWriter CreateChunk(string chunk_name);
        GH_IWriter CreateChunk(string chunk_name, int chunk_index);
    }

    public interface GH_IReader
    {
        bool ItemExists(string name);
        bool ItemExists(string name, int index);
        bool GetBoolean(string item_name);
        int GetInt32(string item_name);
        int GetInt32(string item_name, int item_index);
        double GetDouble(string item_name);
        double GetDouble(string item_name, int item_index);
        string GetString(string item_name);
        string GetString(string item_name, int item_index);
        Guid GetGuid(string item_name);
        GH_Point3D GetPoint3D(string item_name);
        bool TryGetInt32(string item_name, ref int value);
        GH_IReader FindChunk(string name);
        GH_IReader FindChunk(string name, int index);
        bool ChunkExists(string name);
    }
}
