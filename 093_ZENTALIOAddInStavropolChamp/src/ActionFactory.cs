/*
 * Registers this add-in's Referee with the default action factory, and sets the total kind so that
 * the contest total is computed by multiplication.
 */
using System;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;


namespace ZENTALIO.AddIn.StavropolChamp
{
    public class ActionFactory : DefaultActionFactory
    {

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// The points are multiplied by the mults.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
