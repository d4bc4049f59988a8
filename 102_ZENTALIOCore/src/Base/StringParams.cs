/*
 * Keeps named text values in a dictionary whose keys ignore case, so "Call" and "CALL" name one
 * parameter, and reading a name never set gives an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace ZENTALIO.Core.Base
{
    /// <summary>
    /// Named text parameters; names ignore case, and an unknown name reads as empty.
    /// </summary>
    public class StringParams : IStringParams
    {
        private Dictionary<string, string> items = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string this[string name]
        {
            get { string value; return items.TryGetValue(name, out value) ? value : string.Empty; }
            // Setting a name already held, in any case, replaces its value but keeps the key's
            // first spelling.
            set { items[name] = value; }
        }

        public string[] GetNames()
        {
            return new List<string>(items.Keys).ToArray();
        }

        /// <summary>
        /// This is the way to tell an unset name from one set to empty, since the indexer reads
        /// both as empty.
        /// </summary>
        public bool HasParam(string name)
        {
            return items.ContainsKey(name);
        }

        public void Clear()
        {
            items.Clear();
        }
    }
}
