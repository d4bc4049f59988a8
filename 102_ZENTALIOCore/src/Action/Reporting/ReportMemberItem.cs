using System;
using System;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.Core.Action.Reporting
{
    /// <summary>
    /// One log in a report: what its header says about the entrant, and its country and
    /// continent from the country file. Text values never read null.
    /// </summary>
    public class ReportMemberItem : IReportMemberItem
    {
        private IActionBox actionBox;
        private IActionBoxTotal claimed;

        public IActionBox ActionBox
        {
            get { return actionBox; }
            set { actionBox = value; }
        }

        public IActionBoxTotal Claimed
        {
            get { return claimed; }
            set { claimed = value; }
        }

        public string Callsign
        {
            get { return actionBox.Callsign; }
        }

        public string Name
        {
            get { return actionBox.Header.GetField(CabrilloTag.NAME); }
        }

        public string Operators
        {
            get { return actionBox.Header.GetField(CabrilloTag.OPERATORS); }
        }

        public string Club
        {
            get { return actionBox.Header.GetField(CabrilloTag.CLUB); }
        }

        public string Country
        {
            get { ICtyEntity entity = CTY.GetEntity(Callsign); return entity != null ? entity.Country : string.Empty; }
        }

        public string Continent
        {
            get { ICtyEntity entity = CTY.GetEntity(Callsign); return entity != null ? entity.Continent : string.Empty; }
        }

        public virtual int CompareTo(object obj)
        {
            IReportMemberItem item = obj as IReportMemberItem;
            return item == null ? 0 : string.Compare(Callsign, item.Callsign, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// A checked log in the scores report; the higher total ranks first, and of equal totals the
    /// higher share of confirmed QSOs.
    /// </summary>
    public class ReportScoreItem : ReportMemberItem, IReportScoreItem
    {
        private IActionBoxTotal total;

        public IActionBoxTotal Total
        {
            get { return total; }
            set { total = value; }
        }

        public override int CompareTo(object obj)
        {
            IReportScoreItem item = obj as IReportScoreItem;
            if (item == null) return 0;
            int result = item.Total.ScoreTotal.CompareTo(Total.ScoreTotal);
            return result != 0 ? result : item.Total.QsoPercent.CompareTo(Total.QsoPercent);
        }
    }
}

namespace ZENTALIO.Core.Action.Reporting
{
    /// <summary>
    /// A log in the bug report with the defects found in it.
    /// </summary>
    public class ReportBugreportItem : IReportBugreportItem
    {
        private IActionBox actionBox;
        private Diagnostics.IDefectoscope defectoscope;

        public IActionBox ActionBox
        {
            get { return actionBox; }
            set { actionBox = value; }
        }

        public Diagnostics.IDefectoscope Defectoscope
        {
            get { return defectoscope; }
            set { defectoscope = value; }
        }

        public string Callsign
        {
            get { return actionBox != null ? actionBox.Callsign : string.Empty; }
        }

        public int CompareTo(object obj)
        {
            IReportBugreportItem item = obj as IReportBugreportItem;
            return item == null ? 0 : string.Compare(Callsign, item.Callsign, StringComparison.OrdinalIgnoreCase);
        }
    }
}
