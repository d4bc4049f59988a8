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
            // QSO lines carry RST and two exchange fields each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
