/*
 * Collects the header tags of an action box log as a map from tag name to values, where a tag may
 * repeat. SetField appends each further value of a repeated tag, except for tags listed in
 * CabrilloTag.Singleton. For those tags a later value is dropped and reported as a parser
 * diagnosis. GetField joins the values with spaces, while GetFieldValues returns them as stored;
 * unknown tags read as empty rather than failing.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    using System.Collections.Generic;
    using ZENTALIO.Core.Diagnostics;
    using ZENTALIO.Core.Properties;

    public class ActionBoxHeader : BaseDiagnozable, IHeader, IActionBoxOwned
    {
        private IActionBox owner;
        /// <summary>
        /// Keys use the default case-sensitive comparer, unlike the case-insensitive singleton
        /// check in isSingleton.
        /// </summary>
        private Dictionary<string, string[]> header = new Dictionary<string, string[]>();

        public ActionBoxHeader(IActionBox owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException();
            }
            this.owner = owner;
        }

        #region IHeader members
        public IActionBox Owner
        {
            get { return owner; }
        }

        public string[] GetFields()
        {
            string[] result = new string[header.Keys.Count];
            header.Keys.CopyTo(result, 0);
            return result;
        }

        public bool HasField(string name)
        {
            return header.ContainsKey(name);
        }

        public string GetField(string name)
        {
            string[] v;
            if (header.TryGetValue(name, out v))
            {
                // A single value is returned as is; several values, e.g. {"A","B"}, become "A B".
                return v.Length != 1 ? string.Join(" ", v) : v[0];
            }
            return string.Empty;
        }

        public string[] GetFieldValues(string name)
        {
            string[] v;
            if (header.TryGetValue(name, out v))
            {
                return v;
            }
            // An unknown tag yields a one-element array holding an empty string, not an empty
            // array, so callers indexing [0] do not fail.
            return new string[] { string.Empty };
        }

        private bool isSingleton(string name)
        {
            for (int i = 0; i < CabrilloTag.Singleton.Length; i++)
            {
                if (string.Equals(name, CabrilloTag.Singleton[i], StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public void SetField(string name, string value)
        {
            // The first value of any tag is stored, singletons included; only later values are
            // checked.
            if (!header.ContainsKey(name))
            {
                header[name] = new string[] { value };
            }
            else
            {
                if (!isSingleton(name))
                {
                    header[name] = appendItem(header[name], value);
                }
                else
                {
                    // The value already stored is kept and the duplicate is not added.
                    Diagnosis.Add(ParserDiagnose.Create(string.Format(Resources.ParserDiagnose_DuplicateHeaderTag, name)));
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies into a new array one element longer, so an array returned earlier by
        /// GetFieldValues is not changed by later appends.
        /// </summary>
        private string[] appendItem(string[] array, string value)
        {
            string[] result = new string[array.Length + 1];
            Array.Copy(array, result, array.Length);
            result[result.Length - 1] = value;
            return result;
        }
    }
}
