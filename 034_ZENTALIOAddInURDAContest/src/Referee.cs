/*
 * Scores each QSO of a regular log. Round, band and duplicate checks run first, and any of them
 * can end evaluation early. Otherwise the QSO earns one point. If its received exchange looks like
 * an URDA reference and DiscoverMult accepts the normalized form, it also earns a multiplier. The
 * two static helpers are shared with SWLReferee, so both log kinds key multipliers identically.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;
using Utils = ZENTALIO.Core.Action.Utils;
using Diagnostics = ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.URDAContest
{
    internal class Referee : DefaultReferee
    {
        private static readonly int POINTS = 1;

        private static readonly int MULT = 1;

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // When a check reports true, the method returns before Score and Mult are assigned
            // below.
            if (DiscoverRoundViolation(fighter))
                return;

            if (DiscoverBandViolation(fighter))
                return;

            // The duplicate key is received call plus band plus mode, so the same station can
            // count again on another band or mode.
            Utils.CallBandModeSingularityEntry se = new Utils.CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);

            if (DiscoverDuplicate(fighter, se))
                return;

            int score = POINTS;
            int mult = 0;

            if (isURDA(fighter.Fields.RcvdExch))
            {
                string nExch = normalizeURDA(fighter.Fields.RcvdExch);

                Utils.DefaultMultEntry me = new Utils.DefaultMultEntry(nExch);

                if (DiscoverMult(me))
                {
                    mult = MULT;
                    fighter.Diagnosis.Add(Diagnostics.ActionDiagnose.Create(String.Format("Mult '{0}'", fighter.Fields.RcvdExch)));
                }
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        /// <summary>
        /// Null or empty input returns false without throwing. Two leading letters and at least one
        /// more character are required, e.g. "CH12" qualifies while "CH" and "12AB" do not.
        /// </summary>
        internal static bool isURDA(string exch)
        {
            return !String.IsNullOrEmpty(exch) && exch.Length > 2 && Char.IsLetter(exch, 0) && Char.IsLetter(exch, 1);
        }

        internal static string normalizeURDA(string exch)
        {
            // The caller must have passed isURDA first, since Substring throws on strings shorter
            // than two characters. For example, "CH012" splits into "CH" and "012", and only the
            // tail goes through TrimLeadingZeros.
            string nExch = exch.Substring(0, 2) + StrUtils.TrimLeadingZeros(exch.Substring(2));

            return nExch;
        }
    }
}
