/*
 * Scores each QSO of a club contest. BeforeFight fills two fields, the entrant's CTY entry and the
 * club member note file, and Evaluate reads them for every QSO, so BeforeFight must run first.
 * Evaluate rejects round, band and duplicate violations, resolves both stations' CTY entries, then
 * sets points and a multiplier. Club members are worth 5 points, with mults counted per callsign
 * and band. Other stations are worth 1 to 3 points by distance, with mults counted per received
 * exchange and band.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.OBVETIA
{
    public class Referee : DefaultReferee
    {
        // примечания // вычисляются непосредственно перед началом каждого раунда
        ICtyEntity fighter_cty;
        /// <summary>
        /// isOBVETIA allows this to be null, and then treats no callsign as a member.
        /// </summary>
        IActionNoteFile obvetia_club;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            // местоположение участника
            fighter_cty = CTY.GetEntity(actionBox.Callsign);

            obvetia_club = base.Site.Utils.GetNoteFile("obvetia_club");
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // граница раунда
            int ri = base.GetRoundNumber(fighter);
            // The checks run in the order round, band, duplicate; each one returns before Score
            // and Mult are assigned, so later checks are skipped.
            if (DiscoverRoundViolation(fighter, ri))
            {
                return; // 0 points
            }

            // лицензия
            if (DiscoverBandViolation(fighter))
            {
                return; // 0 points
            }

            // дубликат
            CallBandModeRoundSingularityEntry si = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, ri);
            if (DiscoverDuplicate(fighter, si))
            {
                return; // 0 points
            }

            // If the entrant's own callsign is unknown, every QSO in this log stops here with the
            // same diagnosis.
            if (fighter_cty == null)
            {
                // неизвестный позывной
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
                return;
            }

            // местоположение корреспондента
            ICtyEntity partner_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (partner_cty == null)
            {
                // неизвестный позывной
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }

            int score = 0; // 0
            int mult = 0; // 0

            // club member multiplier
            if (isOBVETIA(fighter.Fields.RcvdCall))
            {
                score = 5;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("OBVETIA member '{0}' (+5)", fighter.Fields.RcvdCall)));

                // Member mults are keyed by the worked callsign and band. For example, a member
                // worked on two bands gives two mults, while a second QSO on the same band in
                // another mode gives 5 points and no mult.
                NameBandMultEntry mi = new NameBandMultEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
                if (DiscoverMult(mi))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New OBVETIA member '{0}' band {1} (mult +1)", mi.Name, mi.Band.CaptionMHz)));
                }
            }
            else
            {
                // местоположение
                if (fighter_cty.IsSameCountry(partner_cty))
                {
                    // та же страна
                    score = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("'{0}' (+1)", partner_cty.Country)));
                }
                else if (fighter_cty.IsSameContinent(partner_cty))
                {
                    // тот же континент, но другая страна
                    score = 2;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}' (+2)", partner_cty.Country)));
                }
                else
                {
                    // другой континент
                    score = 3;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Continent '{0}' (+3)", partner_cty.Continent)));
                }

                // множитель // QTH (поле RcvdExch)
                NameBandMultEntry mi = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
                if (DiscoverMult(mi))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New locator '{0}' band {1} (mult +1)", mi.Name, mi.Band.CaptionMHz)));
                }
            }

            // баллы за эту встречу
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        /// <summary>
        /// Membership is whatever the note file's Contains returns for the received callsign,
        /// exactly as logged.
        /// </summary>
        bool isOBVETIA(string callsign)
        {
            return obvetia_club != null && obvetia_club.Contains(callsign);
        }
    }
}
