/*
 * A rule that returns the defects it finds in one action box.
 */
using System;

namespace ZENTALIO.Core.Diagnostics
{
    public interface IDefectRule
    {
        IDefect[] GetDefects(ZENTALIO.Core.Action.IActionBox actionBox);
    }
}
