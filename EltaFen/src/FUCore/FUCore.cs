using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using Rhino.Display;
using Rhino.Geometry;

namespace FUCore
{
    /// <summary>
    /// Reading the robot geometry shipped as bytes (zip archives of serialized RhinoCommon objects).
    /// </summary>
    public class CommonOperate
    {
        /// <summary>Each entry of the zip archive as (entry name, mesh)</summary>
        public static List<KeyValuePair<string, Mesh>> ZipRead(byte[] zip)
        {
            var result = new List<KeyValuePair<string, Mesh>>();
            // The archive is read straight from the given bytes. Bytes that are not a zip archive
            // throw here.
            using (var archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
            {
                foreach (var entry in archive.Entries)
                {
                    using (var stream = entry.Open())
                    using (var data = new MemoryStream())
                    {
                        stream.CopyTo(data);
                        // entry.Name is only the last path segment, so entries in different
                        // folders can give the same key. A folder entry has no bytes, and
                        // deserializing it throws.
                        result.Add(new KeyValuePair<string, Mesh>(entry.Name, ConvertBytesToRhinoCommon<Mesh>(data.ToArray())));
                    }
                }
            }
            return result;
        }

        /// <summary>A RhinoCommon object from its serialized bytes</summary>
        public static T ConvertBytesToRhinoCommon<T>(byte[] bytes) where T : class
        {
            using (var ms = new MemoryStream(bytes))
            {
                // Because of 'as', data of another type gives null instead of an exception, so a
                // list entry can hold a null mesh.
                return new BinaryFormatter().Deserialize(ms) as T;
            }
        }
    }

    public static class StringUtility
    {
        /// <summary>The strings in one line, separated by commas</summary>
        public static string StringSummary(this List<string> strings)
        {
            // An empty list gives an empty string, and null items become empty fields between the
            // commas.
            return string.Join(",", strings);
        }
    }

    /// <summary>
    /// ErrorMaterial builds a new DisplayMaterial on every read, so changing one does not affect
    /// the next.
    /// </summary>
    public static class RhinoUtility
    {
        /// <summary>Material a link is drawn with when it is in error (collides, out of reach)</summary>
        public static DisplayMaterial ErrorMaterial => new DisplayMaterial(System.Drawing.Color.Red);
    }
}
