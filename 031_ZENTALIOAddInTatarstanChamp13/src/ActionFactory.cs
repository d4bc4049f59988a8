/*
 * Configures the Tatarstan contest add-in for regular logs: it gives the base factory the Referee
 * and CustomGroupCondition types, sets totals to the adding kind, and reads Cabrillo QSO lines as
 * RST plus exchange.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.TatarstanChamp13
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }
        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
}
