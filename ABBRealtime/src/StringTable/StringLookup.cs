using System.Collections.Generic;

// The obfuscator's string table that the EGM message classes read their field names from.
namespace StringTable
{
    internal static class StringLookup
    {
        /// <summary>
        /// Keys are sparse, fixed ids that callers pass as exact numbers, so a key cannot be
        /// renumbered on its own.
        /// </summary>
        private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
        {
            { 6802, "joints" },
            { 6818, "cartesian" },
            { 6840, "externalJoints" },
            { 6872, "time" },
            { 6984, "header" },
            { 7208, "pathCorr" },
        };

        /// <summary>
        /// An id missing from the table throws KeyNotFoundException rather than returning null.
        /// </summary>
        internal static string GetString(int id)
        {
            return strings[id];
        }
    }
}
