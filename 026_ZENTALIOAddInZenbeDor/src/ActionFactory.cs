using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.ZenbeDor
{
    /// <summary>
    /// Ties the referee and the UHF Cabrillo parser to this contest.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        protected override System.Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override System.Type GetParserType()
        {
            return typeof(CabrilloUHFParser);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Exchanges are read as multi-digit fields.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The total is reported as a score.
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
