/*
 * Sortable report row pairing a callsign and its action box with a defectoscope.
 */
using System;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.Core.Action.Reporting
{
    public interface IReportBugreportItem : IComparable
    {
        string Callsign { get; }
        IActionBox ActionBox { get; }
        IDefectoscope Defectoscope { get; }
    }
}
