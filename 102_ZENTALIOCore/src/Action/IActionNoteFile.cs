/*
 * A note file queried for whether it contains a given string value.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface IActionNoteFile
    {
        bool Contains(string value);
    }
}
