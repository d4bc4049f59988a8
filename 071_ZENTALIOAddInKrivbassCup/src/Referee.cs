/*
 * Scores each contact for a round-based contest. Evaluate finds the round and stops at a round or
 * band violation, or at a duplicate of the same call, band and round. Otherwise it gives 2 points
 * for an exchange in a fixed code list and 1 point for any other exchange. Any two-letter exchange
 * can also add one multiplier, keyed by name, band and round. The two entry classes add the round
 * to their base keys' equality and hashing, so the same call or name in a different round forms a
 * different key.
 */
using System;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
namespace ZENTALIO.AddIn.KrivbassCup
{
    public class Referee :DefaultReferee
    {
        /// <summary>
        /// The case-insensitive match covers eight codes, and each is also two letters, so a
        /// double-point code also passes isUkr.
        /// </summary>
        bool isKrivrog(string value)
        {
            return
                value.Equals("CG", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("DZ", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("KS", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("TR", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("DL", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("IN", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("SG", StringComparison.OrdinalIgnoreCase) ||
                value.Equals("VT", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// For example, "KS" passes, while "K5" and "KSX" fail.
        /// </summary>
        bool isUkr(string value)
        {
            return value.Length.Equals(2) && char.IsLetter(value, 0) && char.IsLetter(value, 1);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);

            // Each check returns true when it rejects the contact, and then Score and Mult are not
            // assigned by this method.
            if (DiscoverRoundViolation(fighter, round)) return;
            if (DiscoverBandViolation(fighter)) return;

            // scoring
            var singular = new SingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, round);
            if (DiscoverDuplicate(fighter, singular)) return;

            
            int score = 0;
            int mult = 0;
            
            if (isKrivrog(fighter.Fields.RcvdExch))
                score = 2;
            else
                score = 1;

            if (isUkr(fighter.Fields.RcvdExch))
            {
                MultEntry mul = new MultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band, round );
                // mult becomes 1 only when DiscoverMult returns true for this name, band and round
                // key, and only that case adds a diagnosis.
                if (DiscoverMult(mul))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Mult '{0}' band {1} round {2}", mul.Name, mul.Band.CaptionMHz, mul.Round)));
                }
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }


        
    }

    internal class SingularityEntry : CallBandSingularityEntry
    {
        public int Round;
        public SingularityEntry(string callsign, Band band, int round) : base(callsign, band)
        {
            this.Round = round;
        }

        /// <summary>
        /// An entry that equals another in the base comparison but has a different round stays
        /// distinct.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is SingularityEntry && base.Equals(obj) &&
                this.Round.Equals(((SingularityEntry)obj).Round);
        }

        /// <summary>
        /// XOR with the round's hash keeps hashing consistent with Equals, which also compares
        /// Round.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ Round.GetHashCode();
        }
    }

    internal class MultEntry : NameBandMultEntry
    {
        public int Round;
        public MultEntry(string name, Band band, int round)
            : base(name, band)
        {
            this.Round = round;
        }

        public override bool Equals(object obj)
        {
            return obj is MultEntry && base.Equals(obj) &&
                this.Round.Equals(((MultEntry)obj).Round);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ this.Round.GetHashCode();
        }
    }
}
