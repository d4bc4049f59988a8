/*
 * Settings for the scores report: group totals default off, the name and club columns default on,
 * and operators defaults off. Each setter raises the change notification only when the value
 * differs. Assign copies all four flags from another ReportScoresSetupItem after the base fields.
 */
#region

using System;
using ZENTALIO.Core.Properties;

#endregion

namespace ZENTALIO.Core.Setup
{
    public class ReportScoresSetupItem : BaseReportSetupItem
    {
        /// <summary>
        /// With no initializer, showGroupTotal starts false.
        /// </summary>
        private bool showGroupTotal;
        private bool columnNameVisible = true;
        private bool columnOperatorsVisible = false;
        private bool columnClubVisible = true;

        public override string GetCaption()
        {
            return Resources.SetupItem_ReportScores_Label;
        }

        public bool ShowGroupTotal
        {
            get { return showGroupTotal; }
            set
            {
                if (!showGroupTotal.Equals(value))
                {
                    showGroupTotal = value;
                    RaiseChanged();
                }
            }
        }

        public bool ColumnNameVisible
        {
            get { return columnNameVisible; }
            set
            {
                if (!columnNameVisible.Equals(value))
                {
                    columnNameVisible = value;
                    RaiseChanged();
                }
            }
        }

        public bool ColumnOperatorsVisible
        {
            get { return columnOperatorsVisible; }
            set
            {
                if (!columnOperatorsVisible.Equals(value))
                {
                    columnOperatorsVisible = value;
                    RaiseChanged();
                }
            }
        }

        public bool ColumnClubVisible
        {
            get { return columnClubVisible; }
            set
            {
                if (!columnClubVisible.Equals(value))
                {
                    columnClubVisible = value;
                    RaiseChanged();
                }
            }
        }

        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            // Items of another type copy only what the base Assign handles.
            ReportScoresSetupItem reportItem = item as ReportScoresSetupItem;
            if (reportItem != null)
            {
                // The fields are written directly, so copying these four flags raises no change
                // notification for them.
                columnNameVisible = reportItem.ColumnNameVisible;
                columnOperatorsVisible = reportItem.ColumnOperatorsVisible;
                columnClubVisible = reportItem.ColumnClubVisible;
                showGroupTotal = reportItem.ShowGroupTotal;
            }
        }
    }
}
