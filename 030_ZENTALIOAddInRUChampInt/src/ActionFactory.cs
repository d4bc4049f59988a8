/*
 * Configures scoring for this contest add-in by supplying the referee type, setting the exchange
 * format for Cabrillo parsing, choosing multiplicative totals, and registering one extra club
 * report. The host creates the club report through GetCustomReportType when given the identity
 * string that GetCustomReports publishes.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Utils;
using System.IO;

namespace ZENTALIO.AddIn.RUChampInt
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Each contact's exchange is read as RST followed by the exchange field.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        override public void PrepareTotal(IActionBoxTotal total)
        {
            // The final score is the product of points and multipliers, not their sum.
            total.Kind = TotalKindEnum.Multiplication;
        }

        public override ICustomReportItems GetCustomReports()
        {
            CustomReportItems items=new CustomReportItems();
            items.Add(CustomReportItem.Create("Зачёт среди клубов", "A2600E93-E97A-4f24-9999-3AB157A752D6"));
            return items;
        }

        protected override Type GetCustomReportType(string identity)
        {
            // This identity must match the string registered in GetCustomReports exactly, or the
            // request falls through to the base factory.
            if (string.Equals(identity, "A2600E93-E97A-4f24-9999-3AB157A752D6"))
                return typeof(ReportClubScores);

            return base.GetCustomReportType(identity);
        }
    }
}
