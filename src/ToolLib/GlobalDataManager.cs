/*
 * Keeps a process-wide map from string ids to objects. Every call locks the map itself, so sets,
 * gets and prefix removals from different threads do not interleave.
 */
using System.Collections.Generic;

namespace ToolLib
{
    /// <summary>
    /// One process-wide key/value store through which the screens hand objects to their pages.
    /// </summary>
    public static class GlobalDataManager
    {
        private static readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        public static void SetEntry(string id, object value)
        {
            lock (entries)
            {
                entries[id] = value;
            }
        }

        /// <summary>
        /// Returns null for an unknown id.
        /// </summary>
        public static object GetEntry(string id)
        {
            lock (entries)
            {
                object value;
                return entries.TryGetValue(id, out value) ? value : null;
            }
        }

        public static void RemoveEntriesStartingWithId(string id)
        {
            // Returns early because an empty prefix would match, and so remove, every key.
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            lock (entries)
            {
                // Iterates over a copy of the keys, because removing entries while enumerating the
                // live key collection would throw.
                foreach (string key in new List<string>(entries.Keys))
                {
                    // This is a prefix match, so id "Page1" also removes "Page10".
                    if (key.StartsWith(id))
                    {
                        entries.Remove(key);
                    }
                }
            }
        }
    }
}
