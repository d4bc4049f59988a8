using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.VolgaOpenExtern
{
    /// <summary>
    /// Factory which is used to create actions like protocol, UBN e.t.c.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        /// <summary>
        /// Gets referee's type.
        /// </summary>
        /// <returns>Referee's type.</returns>
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// Gets protocol's type.
        /// </summary>
        /// <returns>Protocol's type.</returns>
        protected override Type GetProtocolType()
        {
            return typeof(Protocol);
        }

		/// <summary>
		/// Gets unbs's type.
		/// </summary>
		/// <returns>Ubn's type.</returns>
		protected override Type GetUbnType()
		{
			return typeof(Ubn);
		}

        /// <summary>
        /// Gets a type of a total.
        /// </summary>
        /// <returns>Type of total.</returns>
        protected override Type GetTotalType()
        {
            return typeof(Total);
        }

        /// <summary>
        /// Prepares the actions's total.
        /// </summary>
        /// <param name="total">The total to be prepared.</param>
        public override void PrepareTotal(IActionBoxTotal total)
        {
			// The mults are added to the points.
			total.Kind = TotalKindEnum.Adding;
        }

		/// <summary>
		/// Gets a type of a ReportScores.
		/// </summary>
		/// <returns>Type of report scores.</returns>
		protected override Type GetReportScoresType()
		{
			return typeof(ReportScores);
		}
    }
}
