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
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }
        #endregion
        #region AbstractActionFactory
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }
        #endregion
    }
}
