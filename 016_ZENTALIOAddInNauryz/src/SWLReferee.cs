/*
 * Scores one listener entry. The entry is rejected on a round or band violation or on a duplicate;
 * otherwise it gets 1 point for phone and 2 for any other mode. The sent side's letter-led
 * exchange can yield one multiplier. When IsDoubleCatch accepts the entry against the review QSO,
 * the received exchange can yield a second, so Mult ranges from 0 to 2. Each accepted multiplier
 * adds a diagnosis line naming exchange, mode and round.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;
namespace ZENTALIO.AddIn.Nauryz
{
    class SWLReferee : DefaultSWLReferee
    {
        #region IReferee Members

        public override void Evaluate(IQSO observer, IQSO review)
        {
            int round = this.GetRoundNumber(observer);
            if (this.DiscoverRoundViolation(observer, round))
            {
                return;
            }

            if (this.DiscoverBandViolation(observer))
            {
                return;
            }

            // Duplicates are keyed by the heard station, band, mode and round, as in the
            // participant referee.
            if (this.DiscoverDuplicate(observer, new CallBandModeRoundSingularityEntry(observer.Fields.SentCall,
                observer.Fields.Band, observer.Fields.Mode, round)))
            {
                return;
            }

            int score = 0;
            int mult = 0;
            if (observer.Fields.Mode.Equals("PH", StringComparison.OrdinalIgnoreCase))
            {
                score = 1;
            }
            else
            {
                score = 2;
            }

            // The first mult comes from the sent exchange, which is the same side as the SentCall
            // used in the duplicate key.
            if (Referee.isKDA(observer.Fields.SentExch))
            {
                NameBandModeRoundMultEntry entry = new NameBandModeRoundMultEntry(observer.Fields.SentExch, 
                    observer.Fields.Band,
                    observer.Fields.Mode,
                    round);
                if (base.DiscoverMult(entry))
                {
                    mult += 1;
                    observer.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                        "KDA '{0}' {1} round {2}",
                        entry.Name,
                        entry.Mode,
                        entry.Round)));
                }
            }

            // test double
            if (base.IsDoubleCatch(observer, review))
            {
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));

                // 2nd mult
                if (Referee.isKDA(observer.Fields.RcvdExch))
                {
                    NameBandModeRoundMultEntry entry = new NameBandModeRoundMultEntry(observer.Fields.RcvdExch, 
                        observer.Fields.Band,
                        observer.Fields.Mode,
                        round);
                    if (base.DiscoverMult(entry))
                    {
                        mult += 1;
                        observer.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                            "KDA '{0}' {1} round {2}",
                            entry.Name,
                            entry.Mode,
                            entry.Round)));
                    }
                }
            }
            // Score stays 1 or 2 whether or not the entry is a double catch; only Mult can grow
            // from it.
            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
        }

        #endregion
    }
}
