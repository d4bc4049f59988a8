/*
 * An exception type with no state of its own; its three constructors pass straight to Exception,
 * and it implements IGuidedException.
 */
using System;

namespace Common.Exceptions
{
    public class GuidedException: Exception, IGuidedException
    {
        public GuidedException() : base() {
        }

        public GuidedException(string message)
            : base(message)
        {
        }

        public GuidedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
