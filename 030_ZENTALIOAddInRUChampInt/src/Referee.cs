/*
 * Scores each logged contact. Contacts that break the round or band rules, or that repeat the same
 * callsign, band, mode and round, are rejected before any scoring. The rest get one point each.
 * Multipliers come from the received callsign's country and its ITU zone, and each counts once per
 * band and round.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Diagnostics;


namespace ZENTALIO.AddIn.RUChampInt
{
    public class Referee : DefaultReferee
    {
        static readonly int POINTS = 1;
        static readonly int MULT = 1;

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // The round is found first because both the round check and the duplicate key depend
            // on it.
            var round = GetRoundNumber(fighter);
            if (DiscoverRoundViolation(fighter, round))
                return;

            if (DiscoverBandViolation(fighter))
                return;

            ISingularityEntry singEntry = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);
            // The same station worked again in another mode or round is not a duplicate.
            if (DiscoverDuplicate(fighter, singEntry))
                return;

            int points=POINTS;
            int mult=0;

            ICtyEntity ctyEntity = CTY.GetEntity(fighter.Fields.RcvdCall);
            // Without a CTY entry there is no country or zone, so the contact keeps no Score or
            // Mult from this method.
            if (ctyEntity == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }

            // Each DiscoverMult call that accepts its entry adds MULT. A contact that opens both a
            // new country and a new ITU zone on its band and round gets mult 2. One that opens
            // neither gets 0.
            NameBandRoundMultEntry multEntry = new NameBandRoundMultEntry(ctyEntity.Country, fighter.Fields.Band, round);
            if (DiscoverMult(multEntry))
            {
                mult += MULT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format(
                    "Country '{0}' band {1} round {2}", multEntry.Name, ((NameBandMultEntry)multEntry).Band.CaptionMHz, multEntry.Round)
                    ));
            }

            multEntry = new NameBandRoundMultEntry(ctyEntity.ITUZone, fighter.Fields.Band, round);
            if (DiscoverMult(multEntry))
            {
                mult += MULT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format(
                    "ITU '{0}' band {1} round {2}", multEntry.Name, ((NameBandMultEntry)multEntry).Band.CaptionMHz, multEntry.Round)
                    ));
            }

            fighter.ActionArgs.Score = points;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
