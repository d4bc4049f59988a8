/*
 * Plugs this contest's Parser and Referee into the default action pipeline by returning their
 * types, and marks each total as an adding total.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.CyraVo
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetParserType()
        {
            return typeof(Parser);
        }

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
