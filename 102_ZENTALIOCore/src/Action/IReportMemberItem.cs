/*
 * One participant's report row: callsign, name, operators, club, country, continent, action box
 * and claimed total; sortable through IComparable.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface IReportMemberItem : IComparable
    {
        string Callsign { get; }
        string Name { get; }
        string Operators { get; }
        string Club { get; }
        string Country { get; }
        string Continent { get; }
        IActionBox ActionBox { get; }
        IActionBoxTotal Claimed { get; }
    }
}
