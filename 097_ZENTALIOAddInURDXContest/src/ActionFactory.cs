/*
 * Supplies the default action factory with this add-in's Referee and Categorizer types and sets
 * every action box total to multiply, so a log's result is its points times its multipliers.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Categorize;
using System.Resources;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.URDXContest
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

        protected override Type GetCategorizerType()
        {
            return typeof(Categorizer);
        }
    }
}
