/*
 * Plugs the contest-specific pieces into the default action factory: the Referee that scores each
 * QSO, the Categorizer, totals of kind Multiplication, and one extra club report that is looked up
 * by its identity string.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Categorize;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.AddIn.OBVETIA
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override Type GetCategorizerType()
        {
            return typeof(Categorizer);
        }

        public override ICustomReportItems GetCustomReports()
        {
            CustomReportItems reports = new CustomReportItems();
            reports.Add(CustomReportItem.Create("Клубный зачёт", "bbc91c3d-32ce-4b69-97c4-e37159ed2ba5"));
            return reports;
        }

        /// <summary>
        /// The identity compared here must match the one registered in GetCustomReports; an empty
        /// or unmatched identity falls through to the base lookup.
        /// </summary>
        protected override Type GetCustomReportType(string identity)
        {
            if (!string.IsNullOrEmpty(identity))
            {
                // REPORT - Клубный зачёт
                if (identity.Equals("bbc91c3d-32ce-4b69-97c4-e37159ed2ba5")) { return typeof(ReportClubScores); }
            }

            // возможно, это одна из стандартных форм отчётов
            return base.GetCustomReportType(identity);
        }
    }
}
