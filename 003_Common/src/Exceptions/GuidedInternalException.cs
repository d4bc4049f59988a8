/*
 * An exception implementing IGuidedInternalException whose only constructor requires both a
 * message and an inner exception.
 */
using System;

namespace Common.Exceptions
{
    public class GuidedInternalException: Exception, IGuidedInternalException
    {
        public GuidedInternalException(string message, Exception innerException)
            : base(message, innerException) {
        }
    }
}
