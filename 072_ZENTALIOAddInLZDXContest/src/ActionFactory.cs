using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.LZDXContest
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override System.Type GetRefereeType()
        {
            return typeof(ZENTALIO.AddIn.LZDXContest.Referee);
        }

        /// <summary>
        /// Entrant logs use the aggregated total kind, unlike the distinct kind set for SWL logs.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
