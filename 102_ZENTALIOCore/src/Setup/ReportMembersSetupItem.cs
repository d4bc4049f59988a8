/*
 * Holds the report options for the members list: five column switches and the sort order. Each
 * setter raises Changed only when the value actually differs. Assign copies another item's values
 * directly into the fields.
 */
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.Core.Setup
{
    /// <summary>
    /// Report settings for members: Name and Club shown, the rest hidden, sorted by callsign.
    /// </summary>
    public class ReportMembersSetupItem : BaseReportSetupItem
    {
        /// <summary>
        /// Defaults: only the Name and Club columns start visible, and sorting starts by callsign.
        /// </summary>
        private bool columnNameVisible = true;
        private bool columnOperatorsVisible;
        private bool columnClubVisible = true;
        private bool columnSoapboxVisible;
        private bool columnClaimedScoreVisible;
        private ReportMembersSortBy sortBy = ReportMembersSortBy.Callsign;

        public override string GetCaption()
        {
            return Properties.Resources.SetupItem_ReportMembers_Label;
        }

        public bool ColumnNameVisible
        {
            get { return columnNameVisible; }
            // Setting the same value again raises no Changed event, so listeners are not woken for
            // a repeated assignment.
            set { if (columnNameVisible != value) { columnNameVisible = value; RaiseChanged(); } }
        }

        public bool ColumnOperatorsVisible
        {
            get { return columnOperatorsVisible; }
            set { if (columnOperatorsVisible != value) { columnOperatorsVisible = value; RaiseChanged(); } }
        }

        public bool ColumnClubVisible
        {
            get { return columnClubVisible; }
            set { if (columnClubVisible != value) { columnClubVisible = value; RaiseChanged(); } }
        }

        public bool ColumnSoapboxVisible
        {
            get { return columnSoapboxVisible; }
            set { if (columnSoapboxVisible != value) { columnSoapboxVisible = value; RaiseChanged(); } }
        }

        public bool ColumnClaimedScoreVisible
        {
            get { return columnClaimedScoreVisible; }
            set { if (columnClaimedScoreVisible != value) { columnClaimedScoreVisible = value; RaiseChanged(); } }
        }

        public ReportMembersSortBy SortBy
        {
            get { return sortBy; }
            set { if (sortBy != value) { sortBy = value; RaiseChanged(); } }
        }

        /// <summary>
        /// The base part is copied first. The fields are then written directly, bypassing the
        /// setters, so this item raises no Changed event of its own while copying.
        /// </summary>
        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            ReportMembersSetupItem source = item as ReportMembersSetupItem;
            // A source of another setup type copies only the base part and leaves these six values
            // unchanged.
            if (source != null)
            {
                columnNameVisible = source.ColumnNameVisible;
                columnOperatorsVisible = source.ColumnOperatorsVisible;
                columnClubVisible = source.ColumnClubVisible;
                columnSoapboxVisible = source.ColumnSoapboxVisible;
                columnClaimedScoreVisible = source.ColumnClaimedScoreVisible;
                sortBy = source.SortBy;
            }
        }
    }
}
