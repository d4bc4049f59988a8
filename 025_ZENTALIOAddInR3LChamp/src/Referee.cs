/*
 * Scores each contest contact and configures how the framework reads and totals a log. Evaluate
 * runs the round, band and duplicate checks in that order and stops at the first one that reports
 * true. A contact that passes all three gets points from the received exchange and at most one
 * multiplier for a received call that DiscoverMult reports as new. The same "SM" prefix test that
 * sets the points also puts report members into a separate group, using the sent exchange of their
 * first QSO. ActionFactory hands the framework the referee type, the group condition, the Cabrillo
 * exchange format and the multiplicative total kind.
 */
using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.R3LChamp
{
    #region Referee

    /// <summary>
    /// Рефери для анализа заявок
    /// </summary>
    public class Referee : DefaultReferee
    {
        /// <summary>
        /// Multiplier added once for each received call that DiscoverMult reports as new.
        /// </summary>
        private static readonly int MULT = 1;

        /// <summary>
        /// Points for a contact whose received exchange passes IsR3L; every other counted contact
        /// gets PTS_DX.
        /// </summary>
        private static readonly int PTS_R3L = 3;
        private static readonly int PTS_DX = 1;

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);

            // Once a check returns true, the later checks and the scoring below are skipped, so
            // the QSO gets no Score or Mult from this method.
            if (DiscoverRoundViolation(fighter, round) == true)
            {
                return;
            }

            if (DiscoverBandViolation(fighter) == true)
            {
                return;
            }

            // The duplicate key is the received call, band and round, so the same call can be
            // counted again on another band or in another round.
            CallBandRoundSingularityEntry sce = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, round);
            if (DiscoverDuplicate(fighter, sce) == true)
            {
                return;
            }

            int pts = 0;
            int mult = 0;

            // For example, a received exchange of "SM12" gives 3 points, while "TA05" or a null
            // exchange gives 1.
            if (IsR3L(fighter.Fields.RcvdExch) == true)
            {
                pts = PTS_R3L;
            }
            else
            {
                pts = PTS_DX;
            }

            // The multiplier key is the received call alone, so band and round play no part in
            // whether a call counts as new.
            DefaultMultEntry me = new DefaultMultEntry(fighter.Fields.RcvdCall);
            if (DiscoverMult(me) == true)
            {
                mult += MULT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New call '{0}'", me.Name)));
            }

            fighter.ActionArgs.Score = pts;
            fighter.ActionArgs.Mult = mult;
        }

        internal static bool IsR3L(string exch)
        {
            // The comparison is ordinal and case-sensitive, so "sm12" does not match.
            if (exch != null && exch.StartsWith("SM", StringComparison.Ordinal) == true)
            {
                return true;
            }

            return false;
        }
    }

    #endregion

    #region CustomGroupCondition

    class CustomGroupCondition : IReportGroupCondition
    {
        #region IReportGroupCondition Members

        /// <summary>
        /// Returns the single group "R3L" only when the member's first QSO has a sent exchange
        /// starting with "SM"; any other member gets null.
        /// </summary>
        public string[] GetValues(object item)
        {
            IReportMemberItem ri = item as IReportMemberItem;
            if (ri != null)
            {
                IQSO qso = ActionBox.GetFirstQSO(ri.ActionBox);
                if (qso != null)
                {
                    if (Referee.IsR3L(qso.Fields.SentExch) == true)
                    {
                        return new string[] { "R3L" };
                    }
                }
            }

            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("R3L") == true)
            {
                return "Отдельный зачёт: Смоленская область";
            }
            return string.Empty;
        }
        #endregion
    }
    #endregion

    #region ActionFactory

    /// <summary>
    /// Фабрика для анализа заявок
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        #region IActionFactory Members

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Cabrillo lines are parsed with the RstExch exchange format.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }

        #endregion
    }

    #endregion


}
