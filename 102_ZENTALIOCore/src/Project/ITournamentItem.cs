/*
 * A tournament item with a settable unique id, owning tournament and parent item.
 */
using System;

namespace ZENTALIO.Core.Project
{
    public interface ITournamentItem
    {
        Guid Uid { get; set; }
        Tournament Tournament { get; set; }
        ITournamentItem Parent { get; set; }
    }
}
