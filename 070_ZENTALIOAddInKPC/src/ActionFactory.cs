/*
 * Plugs the KPC rules into the default action pipeline by naming Referee as the scoring type,
 * setting the Cabrillo parser to read RST plus one exchange field per side, and making totals of
 * type Adding.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.KPC
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        /// <summary>
        /// The total's kind is set to Adding, so the per-QSO scores from Referee are combined by
        /// addition.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
