/*
 * A multiplier entry that supplies its own display caption.
 */
using System;

namespace ZENTALIO.Core.Action.Utils
{
    public interface IMultEntry
    {
        string GetCaption();
    }
}
