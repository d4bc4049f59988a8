/*
 * Sets up the contest add-in's processing: the Cabrillo parser reads RST plus one exchange field
 * per QSO, Referee judges each contact, and totals are computed by adding.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.StarsOfKuban
{
    public class ActionFactory : DefaultActionFactory
    {
        #region DefaultActionFactory

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        protected override System.Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }

        #endregion
    }
}
