using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.ZALLERELChamp12
{
    /// <summary>
    /// Implementation of IActionFactory
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        /// <summary>
        /// Prepare Cabrillo parser.
        /// </summary>
        /// <param name="parser">Cabrillo parser.</param>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        /// <summary>
        /// Return referee type.
        /// </summary>
        /// <returns>Type of referee.</returns>
        protected override System.Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// Prepare total section in final report.
        /// </summary>
        /// <param name="total">Report total.</param>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }

        /// <summary>
        /// Extended group condition.
        /// </summary>
        /// <returns>Goup condition type.</returns>
        protected override Type GetCustomGroupConditionType()
        {
            // Adds the separate regional ranking group on top of the default report groups.
            return typeof(CustomGroupCondition);
        }
    }
}
