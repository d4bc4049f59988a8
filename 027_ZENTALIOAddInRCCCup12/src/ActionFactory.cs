/*
 * Configures this contest by overriding the default factory. It supplies the Parser and Referee
 * types and sets the Cabrillo exchange format to RST plus two exchange fields. It sets the total
 * kind to multiplication and registers one custom report, whose identity string maps back to
 * ReportRCCCounter.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.AddIn.RCCCup12
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetParserType()
		{
			return typeof(Parser);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			// QSO lines carry RST and two exchange fields each way.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
		}

		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}

		public override ICustomReportItems GetCustomReports()
		{
			CustomReportItems reports = new CustomReportItems();
			reports.Add(CustomReportItem.Create
				("Связи с членами клуба RCC", "6befb315-2995-4dfa-bd92-20a51b6f366b"));
			return reports;
		}

		protected override Type GetCustomReportType(string identity)
		{
			// The identity must match the one registered in GetCustomReports; any other identity
			// falls through to the base lookup.
			if ("6befb315-2995-4dfa-bd92-20a51b6f366b".Equals(identity))
				return typeof(ReportRCCCounter);

			return base.GetCustomReportType(identity);
		}
	}
}
