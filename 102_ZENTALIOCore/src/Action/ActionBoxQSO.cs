/*
 * Holds one QSO record of an action box: its index, source line number, owning box and a flat map
 * of raw field values. ActionArgs and Fields are created on first read if unset, and Fields is a
 * typed view built over this record. CompareTo orders records by the DateTime read through that
 * view, which lets sorting arrange QSOs in time order.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    using System.Collections.Generic;

    public class ActionBoxQSO : Diagnostics.BaseDiagnozable, IQSO, IActionBoxOwned, IComparable
    {
        private int index;
        private int lineNumber;
        private IActionBox owner;
        private IQSOActionArgs actionArgs;
        private IQSOFields fields;
        /// <summary>
        /// Raw values keyed case-sensitively. SetField overwrites, so a repeated name keeps only
        /// its last value.
        /// </summary>
        private Dictionary<string, string> data = new Dictionary<string, string>();

        public ActionBoxQSO(IActionBox owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException();
            }
            this.owner = owner;
        }

        #region IQSO members

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public int LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }

        public IActionBox Owner
        {
            get { return owner; }
        }

        public IQSOActionArgs ActionArgs
        {
            get { return actionArgs ?? (actionArgs = new ActionArgs()); }
            set { actionArgs = value; }
        }

        public IQSOFields Fields
        {
            get { return fields ?? (fields = new ActionBoxQSOFields(this)); }
            set { fields = value; }
        }

        public virtual string[] GetFields()
        {
            string[] result = new string[data.Keys.Count];
            data.Keys.CopyTo(result, 0);
            return result;
        }

        public virtual string GetField(string name)
        {
            string value;
            // A name that was never set reads as an empty string.
            return data.TryGetValue(name, out value) ? value : string.Empty;
        }

        public virtual void SetField(string name, string value)
        {
            data[name] = value;
        }
        #endregion
        /// <summary>
        /// Anything that is not an IQSO compares as equal (0) instead of throwing.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is IQSO)
            {
                return this.Fields.DateTime.CompareTo(((IQSO)obj).Fields.DateTime);
            }
            return 0;
        }
    }
}
