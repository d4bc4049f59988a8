using System;

namespace Common.Exceptions
{
    /// <summary>
    /// Marks an exception whose message is meant for the user as it stands.
    /// </summary>
    public interface IGuidedException
    {
    }

    /// <summary>
    /// Marks an exception that wraps an internal fault; its inner exception holds the cause.
    /// </summary>
    public interface IGuidedInternalException
    {
    }
}
