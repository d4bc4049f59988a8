/*
 * Scores one QSO at a time. The round check and the duplicate check by received call and round
 * come first, and either can end scoring early. After that, points and mults depend on whether the
 * sent or received exchange starts with "DO". GetNormalizeExch is also used by Parser.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.DOChamp
{
    class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);
            //
            if (DiscoverRoundViolation(fighter, round)) return;
            //
            var call = new CallRoundSingularityEntry(fighter.Fields.RcvdCall, round);
            // A duplicate returns before ActionArgs.Score and Mult are set.
            if (DiscoverDuplicate(fighter, call)) return;
            //
            int score = 0;
            int mult = 0;
            //
            bool sentIsDO = IsDO(fighter.Fields.SentExch);
            bool pointFormat = IsDO(fighter.Fields.RcvdExch);
            // A DO sender scores 1. A non-DO sender scores 3 against a DO received exchange and 1
            // otherwise.
            if (sentIsDO)
            {
                score = 1;
            }
            else
            {
                if (pointFormat)
                    score = 3;
                else
                    score = 1;
            }
            //
            int roundMult = ((round == 1) || (round == 2) || (round == 3) || (round == 4)) ? 1 : 2;
            //
            if (sentIsDO)
            {
                // roundMult is 1 for rounds 1–4 and 2 for any other round. The mult key is the
                // received call here and the received exchange below.
                NameRoundMultEntry multNameRound = new NameRoundMultEntry(fighter.Fields.RcvdCall, roundMult);
                //
                if (DiscoverMult(multNameRound))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' round {1}", multNameRound.Name, multNameRound.Round)));
                }
            }
            else if (pointFormat)
            {
                NameRoundMultEntry multNameRound = new NameRoundMultEntry(fighter.Fields.RcvdExch, roundMult);
                //
                if (DiscoverMult(multNameRound))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' round {1}", multNameRound.Name, multNameRound.Round)));
                }
            }
            // ActionFactory multiplies points by mults when it totals them.
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        internal static bool IsDO(string value)
        {
            return (!String.IsNullOrEmpty(value)) && value.StartsWith("DO", StringComparison.OrdinalIgnoreCase);
        }

        internal static string GetNormalizeExch(string value)
        {
            // Only the part after the two-letter prefix goes to TrimLeadingZeros, so "DO" itself
            // is kept.
            if (!String.IsNullOrEmpty(value) && value.StartsWith("DO", StringComparison.OrdinalIgnoreCase))
                return "DO" + StrUtils.TrimLeadingZeros(value.Substring(2));

            return StrUtils.TrimLeadingZeros(value);
        }
    }
}
