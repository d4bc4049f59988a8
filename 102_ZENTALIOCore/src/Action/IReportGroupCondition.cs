/*
 * Gives an item's group values and the caption shown for each value.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface IReportGroupCondition
    {
        string[] GetValues(object item);

        string GetGroupCaption(string value);
    }
}
