/*
 * Sets up scoring for one contest. The two factories pair the Cabrillo UHF parser with a referee:
 * Referee for regular logs and SWLReferee for listener logs. Both factories make totals add up.
 * Referee turns away QSOs that fail the round, band or duplicate checks. It then gives 2 points on
 * 144000 kHz or 4 on 430000 kHz, plus 10 when DiscoverMult succeeds. SWLReferee gives 1 point for
 * a single catch or 2 for a double, and doubles that on 430000 kHz.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.KhabarovskNY11
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetParserType()
        {
            return typeof (CabrilloUHFParser);
        }

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The listener factory sets the same Adding kind.
            total.Kind = TotalKindEnum.Adding;
        }
    }

    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        protected override Type GetParserType()
        {
            return typeof(CabrilloUHFParser);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }

    class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);

            // Each early return leaves ActionArgs.Score and Mult untouched, so only QSOs that pass
            // all three checks get scored here.
            if (DiscoverRoundViolation(fighter, round))
                return;

            if (DiscoverBandViolation(fighter))
                return;

            // The duplicate key is received call, band and round, so the same call may be worked
            // again on another band or in another round.
            CallBandRoundSingularityEntry entry1 =
                new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, round);

            if (DiscoverDuplicate(fighter, entry1))
                return;

            decimal qsoScore = 0;
            decimal multScore = 0;

            // On any other band qsoScore stays 0, but the multiplier check below still runs.
            switch (fighter.Fields.Band.FreqKHz)
            {
                case 144000:
                    qsoScore = 2;
                    break;
                case 430000:
                    qsoScore = 4;
                    break;
            }

            // The multiplier key leaves out the round, so it depends only on call and band.
            NameBandMultEntry entry2 =
                new NameBandMultEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);

            if (DiscoverMult(entry2))
            {
                multScore = 10;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Call '{0}' band {1} (+10)", entry2.Name, entry2.Band.CaptionMHz)));
            }

            fighter.ActionArgs.Score = qsoScore;
            fighter.ActionArgs.Mult = multScore;
        }
    }

    class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            decimal qsoScore;
            decimal multScore = 0;
            // For example, a double catch on 430000 kHz gives 2, doubled to 4, so Total is 4
            // because multScore stays 0.
            if (IsDoubleCatch(observer, review))
            {
                qsoScore = 2;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double (+2)"));
            }
            else
            {
                qsoScore = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single (+1)"));
            }

            // The band is looked up from the raw frequency, and a null result skips the doubling.
            Band band = Bands.GetBand(observer.Fields.FreqKHz);

            if (band != null && band.FreqKHz == 430000)
            {
                qsoScore *= 2;
                observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Band {0} (*2)", band.CaptionMHz)));
            }

            observer.ActionArgs.Score = qsoScore;
            observer.ActionArgs.Mult = multScore;
            // Only this referee sets Total itself, as score plus multiplier.
            observer.ActionArgs.Total = qsoScore + multScore;
        }
    }

}
