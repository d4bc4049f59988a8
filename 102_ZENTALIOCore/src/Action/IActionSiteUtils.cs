/*
 * Site helpers that look up a note file by id and return the total kind.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface IActionSiteUtils
    {
        IActionNoteFile GetNoteFile(string fileId);

        TotalKindEnum GetTotalKind();
    }
}
