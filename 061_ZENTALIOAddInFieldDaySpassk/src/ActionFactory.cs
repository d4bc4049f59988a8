/*
 * Gives the default factory this add-in's engine, Cabrillo UHF parser and referee types, and marks
 * each total as additive.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.FieldDaySpassk
{
    /// <summary>
    /// Класс фабрики.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        /// <summary>
        /// The factory returns a type, not an instance; this engine loads the station list before
        /// the default setup.
        /// </summary>
        protected override Type GetActionEngineType()
        {
            return typeof (ActionEngine);
        }

        protected override Type GetParserType()
        {
            return typeof (CabrilloUHFParser);
        }

        protected override Type GetRefereeType()
        {
            return typeof (Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
