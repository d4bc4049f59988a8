/*
 * Wraps a StringBuilder with void Append and AppendLine overloads that run String.Format first,
 * and returns the accumulated text through ToString.
 */
using System;
using System.Text;

namespace Common
{
    public class StringBuilderEx
    {
        private StringBuilder sb;

        public StringBuilderEx()
        {
            sb = new StringBuilder(); 
        }

        public StringBuilderEx(string s)
        {
            sb = new StringBuilder(s);
        }

        /// <summary>
        /// The single-string overloads append text unchanged, so braces need no escaping there;
        /// every overload with arguments goes through String.Format, where literal braces must be
        /// doubled and a bad format throws FormatException.
        /// </summary>
        public void Append(string s)
        {
            sb.Append(s);
        }

        public void Append(string format, object arg0)
        {
            sb.Append(String.Format(format, arg0));
        }

        public void Append(string format, object arg0, object arg1)
        {
            sb.Append(String.Format(format, arg0, arg1));
        }

        public void Append(string format, object arg0, object arg1, object arg2)
        {
            sb.Append(String.Format(format, arg0, arg1, arg2));
        }

        /// <summary>
        /// The params overload takes four or more arguments; calls with one to three arguments
        /// resolve to the fixed overloads.
        /// </summary>
        public void Append(string format, params object[] args)
        {
            sb.Append(String.Format(format, args));
        }

        public void AppendLine(string s)
        {
            sb.AppendLine(s);
        }

        public void AppendLine()
        {
            // Adds only the line terminator, Environment.NewLine.
            sb.AppendLine(string.Empty);
        }

        public void AppendLine(string format, object arg0)
        {
            sb.AppendLine(String.Format(format, arg0));
        }

        public void AppendLine(string format, object arg0, object arg1)
        {
            sb.AppendLine(String.Format(format, arg0, arg1));
        }

        public void AppendLine(string format, object arg0, object arg1, object arg2)
        {
            sb.AppendLine(String.Format(format, arg0, arg1, arg2));
        }

        public void AppendLine(string format, params object[] args)
        {
            sb.AppendLine(String.Format(format, args));
        }

        public override string ToString()
        {
            return sb.ToString();
        }
    }
}
