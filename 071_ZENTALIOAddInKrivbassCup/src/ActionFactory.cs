/*
 * Supplies the base factory with the Referee type below and sets each total so that points are
 * multiplied by multipliers.
 */
using System;

using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.KrivbassCup
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
