/*
 * Scores each QSO by the distance between the log owner's QTH locator and the received locator,
 * weighted by band, with a group bonus and a flat extra for a locator square per band. BeforeFight
 * must run before Evaluate: it caches the owner's locator, taken from the first QSO's SentExch2,
 * and its coordinates, and Evaluate reads both. Evaluate checks in order: round, duplicate by
 * call/band/mode/round, then both locators. Any failure adds a diagnosis, sets Approved to false
 * and returns without setting Score or Mult.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.QTHLocator;
using U = ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.ZenbeDor
{
    internal class Referee : DefaultReferee
    {
        private Coordinates fighterCoordinates = Coordinates.Empty;
        private string fighterLocator;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            if (actionBox.QSO.Count > 0)
            {
                // Only the first QSO's sent locator is used for the whole log.
                fighterLocator = actionBox.QSO[0].Fields.SentExch2;
                if (Utils.IsValidLocator(fighterLocator))
                    fighterCoordinates = Utils.LocatorToCoordinates(fighterLocator);
                else
                    fighterCoordinates = Coordinates.Empty;
            }
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);
            if (DiscoverRoundViolation(fighter, round)) return;

            CallBandModeRoundSingularityEntry se = new CallBandModeRoundSingularityEntry(
                fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);
            if (DiscoverDuplicate(fighter, se)) return;

            // A null or empty locator is reported as unknown; a non-empty one that failed
            // validation left the coordinates Empty and is reported as invalid below.
            if (string.IsNullOrEmpty(fighterLocator))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "Unknown QTH Locator for '{0}'", fighter.Owner.Callsign)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            if (fighterCoordinates.IsEmpty)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "Invalid QTH Locator '{0}'", fighterLocator)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            string partnerLocator = fighter.Fields.RcvdExch2;
            if (string.IsNullOrEmpty(partnerLocator))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "Unknown QTH Locator for '{0}'", fighter.Fields.RcvdCall)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            if (!Utils.IsValidLocator(partnerLocator))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "Invalid received QTH Locator '{0}'", partnerLocator)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            Coordinates p2 = Utils.LocatorToCoordinates(partnerLocator);

            decimal score = 0;
            int mult = 0;

            double kmd = Utils.Distance(fighterCoordinates, p2);
            // Math.Round uses banker's rounding, so 12.5 km becomes 12 and 13.5 km becomes 14.
            int distance = (int) Math.Round(kmd);

            // Band weights: 430 MHz x1, 1260 MHz x4, 2400 MHz x10. Any other band keeps a score of
            // 0. For example, 57 km on 1260 MHz gives 228.
            if (U.Bands.IsBand(fighter.Fields.Band, CategoryFreqEnum.MHz430))
            {
                score = distance;
            }
            else if (U.Bands.IsBand(fighter.Fields.Band, CategoryFreqEnum.MHz1260))
            {
                score = distance*4;
            }
            else if (U.Bands.IsBand(fighter.Fields.Band, CategoryFreqEnum.MHz2400))
            {
                score = distance*10;
            }
            // A zero distance still earns 1 point, overriding the band weight, and this applies on
            // any band.
            if (distance <= 0) score = 1;

            fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "~{0}km", distance)));

            // Groups D and E, matched case-insensitively, get score x1.2, so 228 becomes 273.6.
            // The decimal type keeps the fraction.
            if (string.Equals(fighter.Owner.Environment.GroupTag, "D", StringComparison.OrdinalIgnoreCase) 
                || string.Equals(fighter.Owner.Environment.GroupTag, "E", StringComparison.OrdinalIgnoreCase))
            {
                score = score*1.2M;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "Group '{0}' (score * 1,2)", fighter.Owner.Environment.GroupTag)));
            }

            string fighterMaidetfier = Utils.GetSmallSquare(fighter.Fields.RcvdExch2);

            if (!string.IsNullOrEmpty(fighterMaidetfier))
            {
                NameBandMultEntry nb = new NameBandMultEntry(fighterMaidetfier, fighter.Fields.Band);

                // When DiscoverMult accepts the square and band pair, the QSO gets a flat 10,
                // which the Adding total kind adds to the points.
                if (DiscoverMult(nb))
                {
                    mult = 10;

                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                        "Locator '{0}' band {1} (extra +{2})", nb.Name, nb.Band.CaptionMHz, mult)));
                }
            }

            // Score and Mult are written only when every earlier check has passed.
            fighter.ActionArgs.Score = score;

            fighter.ActionArgs.Mult = mult;
        }
    }
}
