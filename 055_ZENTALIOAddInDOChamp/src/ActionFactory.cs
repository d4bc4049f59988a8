using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.DOChamp
{
    /// <summary>
    /// DOChamp Action Factory
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        #region Factory
        protected override  Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override Type GetParserType()
        {
            return typeof(Parser);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Exchanges are read as serial numbers, which the Parser then strips of leading zeros.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }
        #endregion
        #region AbstractActionFactory
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The final total is the score sum multiplied by the multiplier count, not added to
            // it.
            total.Kind = TotalKindEnum.Multiplication;
        }
        #endregion
    }
}
