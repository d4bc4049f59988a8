namespace ZENTALIO.Core.Action
{
    using System;
    using System.Text;

    ///<summary>
    /// The base class for action text builder
    ///</summary>
    public class BaseActionTextBuilder : BaseActionSiteItem, IActionBoxTextBuilder
    {
        ///<summary>
        ///The string builder
        ///</summary>
        private StringBuilder sb;
        ///<summary>
        ///The string builder
        ///</summary>
        protected StringBuilder SB
        {
            // Created lazily. After Clear, the next access starts a new empty builder, so GetText
            // never returns null.
            get { return sb ?? (sb = new StringBuilder()); }
        }

        ///<summary>
        /// Initializes new instance of the class BaseActionTextBuilder
        ///</summary>
        public BaseActionTextBuilder()
        {
        }

        ///<summary>
        ///Appends the <paramref name="value"/> text to the string builder collection
        ///</summary>
        ///<param name="value">The value to append</param>
        protected void Append(string value)
        {
            SB.Append(value);
        }

        ///<summary>
        ///Appends the a new line character to the string builder collection
        ///</summary>
        protected void AppendLine()
        {
            SB.AppendLine();
        }

        ///<summary>
        ///Appends the a new line character to the string builder collection
        ///</summary>
        ///<param name="value">The value to append</param>
        protected void AppendLine(string value)
        {
            SB.AppendLine(value);
        }

        ///<summary>
        ///Formats and appends a string by using the specified format
        ///and arguments object to the string builder collection
        ///</summary>
        ///<param name="format">The formatting string</param>
        ///<param name="arg0">The first argument</param>
        protected void AppendFormat(string format, object arg0)
        {
            SB.AppendFormat(format, arg0);
        }

        ///<summary>
        ///Formats and appends a string by using the specified format
        ///and arguments object to the string builder collection
        ///</summary>
        ///<param name="format">The formatting string</param>
        ///<param name="arg0">The first argument</param>
        ///<param name="arg1">The second argument</param>
        protected void AppendFormat(string format, object arg0, object arg1)
        {
            SB.AppendFormat(format, arg0, arg1);
        }

        ///<summary>
        ///Formats and appends a string by using the specified format
        ///and arguments object to the string builder collection
        ///</summary>
        ///<param name="format">The formatting string</param>
        ///<param name="arg0">The first argument</param>
        ///<param name="arg1">The second argument</param>
        ///<param name="arg2">The third argument</param>
        protected void AppendFormat(string format, object arg0, object arg1, object arg2)
        {
            SB.AppendFormat(format, arg0, arg1, arg2);
        }

        ///<summary>
        ///Formats and appends a string by using the specified format
        ///and arguments object to the string builder collection
        ///</summary>
        ///<param name="format">The formatting string</param>
        ///<param name="args">The arguments</param>
        protected void AppendFormat(string format, params object[] args)
        {
            // The number of format items must match args, or StringBuilder.AppendFormat throws
            // FormatException.
            SB.AppendFormat(format, args);
        }

        ///<summary>
        ///Gets true if <paramref name="actionBox"/> contains not approved QSO
        ///otherwise returrns false
        ///</summary>
        ///<param name="actionBox">The <see cref="IActionBox"/> instance</param>
        protected bool ContainsNotApprovedQSO(IActionBox actionBox)
        {
            for (int i = 0; i < actionBox.QSO.Count; i++)
            {
                // Excluded QSOs never count, even when they are not approved.
                if (!actionBox.QSO[i].ActionArgs.Excluded && !actionBox.QSO[i].ActionArgs.Approved)
                {
                    return true;
                }
            }
            return false;
        }

        ///<summary>
        /// Gets the resulted string
        ///</summary>
        public virtual string GetText()
        {
            return SB.ToString();
        }

        ///<summary>
        ///Converts the <paramref name="value"/> value to the string
        ///if value equals to zero returns <paramref name="zeroSubst"/> value
        ///</summary>
        ///<param name="value">Source value</param>
        ///<param name="zeroSubst">Substitution value if <paramref name="value"/> is zero</param>
        protected string ScoreToString(decimal value, string zeroSubst)
        {
            // Zero is tested before rounding, so 0.4 gives "0", not the substitute. Math.Round
            // rounds half to even: 2.5 gives "2" and 3.5 gives "4". The cast to int throws
            // OverflowException outside the int range.
            if (value != 0m)
            {
                return ((int)Math.Round(value)).ToString();
            }
            return zeroSubst;
        }

        ///<summary>
        ///Converts the <paramref name="value"/> value to the string
        ///if value equals to zero returns '-' value
        ///</summary>
        ///<param name="value">Source value</param>
        protected string ScoreToString(decimal value)
        {
            return ScoreToString(value, "-");
        }

        ///<summary>
        ///Appends the start of a QSO line: its index, the <paramref name="fields"/> values, each
        ///followed by a tab, then its score and mult, each followed by a tab
        ///</summary>
        ///<param name="qso">The QSO</param>
        ///<param name="fields">The fields, the same for every line</param>
        protected void AppendQSOFields(IQSO qso, string[] fields)
        {
            Append(String.Format("QSO {0,3} : ", qso.Index));
            foreach (string field in fields)
            {
                Append(qso.GetField(field));
                Append("\t");
            }
            Append("::\t");
            Append(ScoreToString(qso.ActionArgs.Score));
            Append("\t");
            Append(ScoreToString(qso.ActionArgs.Mult, string.Empty));
            Append("\t");
        }

        ///<summary>
        /// Clears the internal variables state
        ///</summary>
        public virtual void Clear()
        {
            // Drops the whole builder so the next Build starts from empty text.
            sb = null;
        }

        ///<summary>
        /// Builds the string from the <paramref name="actionBox"/> object instance
        ///</summary>
        ///<param name="actionBox">The <see cref="IActionBox"/> object instance</param>
        public virtual void Build(IActionBox actionBox)
        {
            // Clearing first stops text from an earlier build from adding up. A null actionBox
            // leaves the text empty.
            Clear();
            if (actionBox != null)
            {
                PerformBuild(actionBox);
            }
        }

        ///<summary>
        /// Performs by derived classes only when non null value has passed by <paramref name="actionBox"/> parameter.
        ///</summary>
        ///<param name="actionBox">A non null <see cref="IActionBox"/> instance</param>
        ///<remarks>
        ///This method must be overrided by derived classes to make non null value of the internal string builder variable.
        ///</remarks>
        protected virtual void PerformBuild(IActionBox actionBox)
        {
            // The default output is only the type name, so any real builder must override this.
            this.Append(this.GetType().Name);
        }
    }
}
