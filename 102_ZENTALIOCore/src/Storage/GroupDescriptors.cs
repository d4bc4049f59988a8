using System.Collections.Generic;

namespace ZENTALIO.Core.Storage
{
    /// <summary>
    /// The groups a new tournament starts with, each with its own nested groups.
    /// </summary>
    public class GroupDescriptors : List<GroupDescriptor>
    {
    }
}
