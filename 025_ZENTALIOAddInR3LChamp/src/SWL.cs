/*
 * Scores listener reports, where each observation is evaluated together with a review QSO. An
 * observation that passes the round and band checks is counted under its sent call and round, and
 * the fourth or later count for the same pair is rejected. An accepted observation gets 3 points
 * when IsDoubleCatch holds and 1 otherwise, and its multiplier is always zero. CallRoundEntry
 * supplies the equality and hashing that make equal callsign and round pairs share one counter
 * key. SWLActionFactory hands the framework the referee type.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ZENTALIO.Core;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.R3LChamp
{
    #region Referee

    class SWLReferee : DefaultSWLReferee
    {
        /// <summary>
        /// This state lasts as long as the referee instance, so the order in which observations are
        /// evaluated decides which ones go over the limit.
        /// </summary>
        CallRoundCounter counter = new CallRoundCounter();
        
        public override void Evaluate(IQSO observer, IQSO review)
        {
            int round = GetRoundNumber(observer);

            if (DiscoverRoundViolation(observer, round) == true)
            {
                return;
            }

            if (DiscoverBandViolation(observer) == true)
            {
                return;
            }

            // The count is updated before the test, and only observations that passed the round
            // and band checks are counted. For example, the fourth observation of call X in round
            // 2 gets count 4 and is marked not approved.
            int count = counter.GetCount(observer.Fields.SentCall, round);
            if (count > 3)
            {
                observer.Diagnosis.Add(
                        ActionDiagnose.Create(string.Format("Callsign duplicate '{0}' round {1} [{2}]",
                        observer.Fields.SentCall, round, count)
                    ));
                observer.ActionArgs.Approved = false;
                return;
            }

            int pts = 0;
            int mult = 0;

            // Both the double and single branches add a diagnosis, so every accepted observation
            // shows how it was scored.
            if (IsDoubleCatch(observer, review) == true)
            {
                pts = 3;
                observer.Diagnosis.Add(
                    ActionDiagnose.Create("Double"));
            }
            else
            {
                pts = 1;
                observer.Diagnosis.Add(
                   ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = pts;
            observer.ActionArgs.Mult = mult;
        }
    }

    #endregion

    #region CallRoundCounter

    class CallRoundCounter
    {
        /// <summary>
        /// Maps each callsign and round pair to the number of times GetCount has been called for
        /// it.
        /// </summary>
        Dictionary<CallRoundEntry, int> calls = new Dictionary<CallRoundEntry, int>();


        /// <summary>
        /// Each call both increments the count and returns it, so calling it twice for one
        /// observation counts that observation twice.
        /// </summary>
        internal int GetCount(string callsign, int round)
        {
            CallRoundEntry cmp = new CallRoundEntry(callsign, round);
            int cnt;

            if (calls.TryGetValue(cmp, out cnt) == true)
            {
                cnt += 1;
            }
            else
            {
                cnt = 1;
            }

            calls[cmp] = cnt;

            return cnt;
        }
    }

    class CallRoundEntry : IEquatable<CallRoundEntry>
    {
        private string callsign;
        private int round;

        internal CallRoundEntry(string callsign, int round)
        {
            this.callsign = callsign;
            this.round = round;
        }

        /// <summary>
        /// A null callsign is read as an empty string, which keeps GetHashCode from throwing.
        /// </summary>
        public string Callsign { get { return callsign ?? string.Empty; } }
        public int Round { get { return round; } }

        #region IEquatable<CallRoundEntry> Members

        /// <summary>
        /// Two entries are equal only when both the callsign and the round match.
        /// </summary>
        public bool Equals(CallRoundEntry other)
        {
            if (other == null)
            {
                return false;
            }
            else if (string.Equals(Callsign, other.callsign) == true)
            {
                return Round.Equals(other.round);
            }

            return false;
        }

        #endregion

        #region Object

        public override int GetHashCode()
        {
            // Equal callsigns and rounds produce equal hashes, which the dictionary needs for
            // lookups.
            return Callsign.GetHashCode() ^ Round.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a CallRoundEntry becomes null here and compares as not equal.
            return Equals(obj as CallRoundEntry);
        }

        #endregion
    }

    #endregion

    #region ActionFactory

    /// <summary>
    /// Фабрика для анализа наблюдений
    /// </summary>
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }
    }

    #endregion
}
