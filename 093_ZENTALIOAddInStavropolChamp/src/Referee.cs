/*
 * Scores contacts under a rule that limits band changes. BeforeFight reads the interval, and
 * BeforeProcessingFighter keeps a CurrentBand tracker that is seeded by the first contact and
 * offered every later one. Evaluate stops at round, band and duplicate violations, disapproves
 * contacts off the tracked band, and scores the rest.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.StavropolChamp
{
    public class Referee : DefaultReferee
    {
        /// <summary>
        /// Keeps the default when Site.ActionParams is not this add-in's type.
        /// </summary>
        int CHANGE_BAND_INTERVAL_MINUTES = ActionParams.Default_ChangeBandMinutes;

        CurrentBand currentBand;

        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams actionParams;
            actionParams = Site.ActionParams as ActionParams;
            if (actionParams != null)
            {
                CHANGE_BAND_INTERVAL_MINUTES = actionParams.ChangeBandMinutes;
            };
        }

        public override void BeforeProcessingFighter(IQSO fighter)
        {

            if (currentBand == null)
            {
                // Created lazily, so it uses whatever interval BeforeFight set before the first
                // processed contact.
                currentBand = new CurrentBand(CHANGE_BAND_INTERVAL_MINUTES);
                currentBand.AssignFrom(fighter);
            }
            else
            {
                // Each later contact requests its own band; CurrentBand decides whether the change
                // is taken.
                currentBand.TryChange(fighter.Fields.Band, fighter);
            };
            // Attaches the tracker's state to every contact as a diagnosis.
            fighter.Diagnosis.Add(ActionDiagnose.Create(
                String.Format("<{0}>", currentBand.ToString()),
                ActionDiagnoseVisibility.Empty
            ));
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int qso_round_number;
            SingularityEntry entry;
            DefaultMultEntry defaultMult;

            qso_round_number = GetRoundNumber(fighter);
            // The first check that returns true ends evaluation without setting a score or mult.
            if (DiscoverRoundViolation(fighter, qso_round_number)) return;

            if (DiscoverBandViolation(fighter)) return;

            entry = new SingularityEntry(
                fighter.Fields.RcvdCall,
                fighter.Fields.Band,
                fighter.Fields.Mode,
                qso_round_number
            );

            if (DiscoverDuplicate(fighter, entry))
                return;

            // A band that TryChange did not accept no longer matches the tracked band.
            if (!currentBand.SameBand(fighter.Fields.Band))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create("Unallowed band change"));
                fighter.ActionArgs.Approved = false;
                return;
            };

            int score = 0;

            int mult = 0;

            // Every accepted contact earns 1 point, and mult is 1 only when DiscoverMult reports
            // the received call as new.
            score = 1;
            defaultMult = new DefaultMultEntry(fighter.Fields.RcvdCall);
            if (DiscoverMult(defaultMult))
            {
                mult = 1;
                fighter.Diagnosis.Add(
                    ActionDiagnose.Create(
                        String.Format("New call '{0}' (mult +1)", defaultMult.Name)
                    )
                );
            };
            fighter.ActionArgs.Score = (decimal)score;
            fighter.ActionArgs.Mult = (decimal)mult;

        }
    }

    /// <summary>
    /// Adds the round to the call, band and mode key, so a repeat contact counts as a duplicate
    /// only within the same round.
    /// </summary>
    class SingularityEntry : CallBandModeSingularityEntry
    {
        public int Round;

        public SingularityEntry(string callsign, Band band, string mode, int round) :
           base(callsign, band, mode)
        {
            this.Round = round;
        }

        public override bool Equals(object obj)
        {
            return (obj is SingularityEntry) && (
                base.Equals(obj) && (this.Round.Equals(((SingularityEntry)obj).Round))
            );
        }

        public override int GetHashCode()
        {
            // Mixing in the round keeps the hash consistent with Equals.
            return base.GetHashCode() ^ Round.GetHashCode();
        }

    }
}
