using System;

namespace ZENTALIO.AddIn.VolgaOpen
{
    public class ActionFactory : ZENTALIO.Core.Action.DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(Core.Action.IActionBoxTotal total)
        {
            // Totals for this contest are taken as multiple received.
            total.Kind = Core.Action.TotalKindEnum.Multiplication;
        }
    }
}
