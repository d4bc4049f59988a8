/*
 * Scores one QSO: round, band and duplicate violations end the evaluation early. Otherwise the
 * points come from the last letter of the received exchange, and a multiplier is flagged when an A
 * or B entry is new for its call, band and round. On the early returns, this method sets no Score
 * or Mult.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.GarriLio
{
    class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNumber = GetRoundNumber(fighter);
            if (DiscoverRoundViolation(fighter, roundNumber))
            {//было членовредительство по раундам
                return;
            }

            //Нарушены регламентные правила. Судья свистит, но QSO не исключает.
            if (DiscoverBandViolation(fighter))
            {
                return;
            }
            // Duplicates are keyed by call, band, mode and round, so the same station on another
            // band, mode or round is not a dup.
            CallBandModeRoundSingularityEntry ee =
                new CallBandModeRoundSingularityEntry(
                fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode,
                                                      roundNumber);
            //Считаем дупы
            //Дупы будут и в последнем раунде, но он будет
            //помечен как дюплицированный по раундам.
            //Поэтому считать баллы надо раунд за раундом. :0)
            if (DiscoverDuplicate(fighter, ee))
            {
                return;
            }
            int cost = 0;
            int mult = 0;
            // The suffix test ignores case: an exchange "12a" ends with A and scores 5, while "12"
            // scores 1.
            bool A = fighter.Fields.RcvdExch.EndsWith("A", StringComparison.OrdinalIgnoreCase);
            bool B = fighter.Fields.RcvdExch.EndsWith("B", StringComparison.OrdinalIgnoreCase);
            if (A)
            {
                cost = 5;
            }
            else if (B)
            {
                cost = 2;
            }
            else
            {
                cost = 1;
            }
        

            if (A || B)
            {
                // The multiplier key leaves out mode, so a station counts once per band and round,
                // whatever the mode.
                NameBandRoundMultEntry mm = 
                    new NameBandRoundMultEntry(
                    fighter.Fields.RcvdCall, fighter.Fields.Band, roundNumber);
                if (DiscoverMult(mm))
                {
                    mult = 1;
                 
                    fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' band {1} round {2}", mm.Name, mm.Band.CaptionMetres, mm.Round)));
                }
            }
            fighter.ActionArgs.Score = cost;
            fighter.ActionArgs.Mult = mult;
            
        }

    }
}
