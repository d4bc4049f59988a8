/*
 * Steps applied to content before parsing: none, or sorting by time.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public enum ParserContentPreparingEnum
    {
        None,
        SortByTime,
    }
}
