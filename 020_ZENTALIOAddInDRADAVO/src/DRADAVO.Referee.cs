using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.DRADAVO
{
    internal class Referee : DefaultReferee
    {
        /// <summary>
        /// Время начала контакта с позывным prevCall
        /// </summary>
        private DateTime prevCallTime = DateTime.MinValue;

        /// <summary>
        /// Последний позывной
        /// </summary>
        private string prevCall;

        /// <summary>
        /// Минуты в течение которых запрещены повторные контакты с позывным prevCall
        /// </summary>
        private static readonly int TIME_DIFF_MINUTES = 5;


        /// <summary>
        /// После начала контакта с позывным, повторные контакты с этим же позывным запрещены в течение TIME_DIFF_MINUTES минут.
        /// </summary>
        /// <param name="fighter"></param>
        /// <param name="partner"></param>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {

            int roundNumber = GetRoundNumber(fighter);

            //проверка попадания в период QSO party
            if(DiscoverRoundViolation(fighter, roundNumber)) return;

            var searchEntry = new CallBandModeRoundSingularityEntry(
                fighter.Fields.RcvdCall,
                fighter.Fields.Band,
                fighter.Fields.Mode,
                roundNumber);

            //проверка дупа (но есть дополнительные требования по использованию этого же позывного) 
            if (!IsDuplicate(searchEntry))
            {
                // Only a non-duplicate contact reaches this check, and only against the single
                // most recent station; a different station in between resets the clock.
                if(prevCall == fighter.Fields.RcvdCall)
                {
                    // The clock starts at the first contact with this station and is never moved
                    // by later accepted repeats, so after five minutes each repeat passes.
                    TimeSpan diff = fighter.Fields.DateTime - prevCallTime;
                    // Example: first contact at 12:00 and a repeat at 12:04 gives 4 minutes, below
                    // 5, so it is rejected; 12:05 gives exactly 5 and is accepted.
                    if (diff.TotalMinutes < TIME_DIFF_MINUTES)
                    {
                        fighter.Diagnosis.Add(ActionDiagnose.Create($"{TIME_DIFF_MINUTES} minutes ban for '{searchEntry.Callsign}'"));
                        // Returning here leaves Score and Mult unset for this contact.
                        fighter.ActionArgs.Approved = false;
                        return;
                    }
                }
                else
                {
                    // Any new station replaces the remembered one, so only back-to-back contacts
                    // with the same station are barred.
                    prevCall = fighter.Fields.RcvdCall;
                    prevCallTime = fighter.Fields.DateTime;
                }
            }
            else
            {
                //проверка дупа
                if(DiscoverDuplicate(fighter, searchEntry)) return;
            }


            int exchangeScore = 0;
            int exchangeMult = 0;


            //баллы
            if(!int.TryParse(fighter.Fields.RcvdExch, out exchangeScore) || exchangeScore > 99)
            {
                // A bad exchange is only reported; the contact still stands, and the score is
                // 0, whether parsing failed or the parsed value was above 99.
                exchangeScore = 0;
                fighter.Diagnosis.Add(ActionDiagnose.Create($"Error exchange '{fighter.Fields.RcvdExch}'"));
            }


            //mult
            DefaultMultEntry multEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);
            if(DiscoverMult(multEntry))
            {
                // A station counts as a multiplier once, whatever its band or mode.
                exchangeMult = 1;
                fighter.Diagnosis.Add(ActionDiagnose.Create($"New call '{multEntry.Name}'"));
            }

            fighter.ActionArgs.Score = exchangeScore;
            fighter.ActionArgs.Mult = exchangeMult;
        }

    }
}
