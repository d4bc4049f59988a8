/*
 * Scores each fighter QSO for the contest: per-mode points, a bonus for "/P" callsigns, and up to
 * three mults per band. BeforeFight first copies limits and points from the contest parameters,
 * BeforeProcessingFighter feeds each QSO to a band-change counter, and Evaluate then rejects or
 * scores the QSO. Evaluate writes Score and Mult only when no check returned early. ActionFactory
 * sets the total to multiply points by mults.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.PartisanRadio11
{
    /// <summary>
    /// }\~english Evaluator of fighter and partner for PartisanRadio 1.1 contest }\~russian Судья соревноваия для контеста "ПАРТИЗАНСКИЕ РАДИОРАССКАЗЫ"
    /// </summary>
    public class Referee : DefaultReferee
    {
        /// <summary>
        /// These hold the ActionParams defaults until BeforeFight replaces them, so without a
        /// matching ActionParams the defaults apply.
        /// </summary>
        private int CHANGE_BAND_COUNT = ActionParams.Default_ChangeBandCount;
        private int POINTS_CW = ActionParams.Default_PointsCW;
        private int POINTS_SSB = ActionParams.Default_PointsSSB;
        private int POINTS_P = ActionParams.Default_PointsP;

        /// <summary>
        /// }\~english Call before fight. Load from parameters. }\~russian Требуется инициализация перед началом
        /// </summary>
        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams actionParams = Site.ActionParams as ActionParams;
            if (actionParams != null)
            {
                CHANGE_BAND_COUNT = actionParams.ChangeBandCount;
                POINTS_CW = actionParams.PointsCW;
                POINTS_SSB = actionParams.PointsSSB;
                POINTS_P = actionParams.PointsP;
            }
        }

        /// <summary>
        /// }\~english Call before processing of fighter, register qso fighter of this band. }\~russian Требуется перед обработкой бойца, регистрирует qso в this band
        /// </summary>
        public override void BeforeProcessingFighter(IQSO fighter)
        {
            // The counter is created on first use and then kept, so it accumulates over every
            // fighter QSO passed in.
            if (bandCounter == null) { bandCounter = new ChangeBandCounter(); }
            bandCounter.UpdateBand(fighter);
        }

        private ChangeBandCounter bandCounter;

        /// <summary>
        /// }\~english Evaluate fighter connection. }\~russian Судит боевую связь
        /// </summary>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNumber = GetRoundNumber(fighter);

            if (DiscoverRoundViolation(fighter, roundNumber)) { return; }
            if (DiscoverBandViolation(fighter)) { return; }

            // Count must exceed the limit: with the default 20, a Count of 20 passes and 21
            // rejects. If BeforeProcessingFighter never ran, the counter is null and no limit
            // applies.
            if (bandCounter != null && bandCounter.Count > CHANGE_BAND_COUNT)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Limit of Band change ({0}) is exceeded", CHANGE_BAND_COUNT)));
                fighter.ActionArgs.Approved = false;
                // This return comes before the duplicate check, so an over-limit QSO never reaches
                // DiscoverDuplicate.
                return;
            }

            // Duplicates are keyed by received call, band and mode, so the same call on another
            // band or mode is checked separately.
            CallBandModeSingularityEntry singularityEntry = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
            if (DiscoverDuplicate(fighter, singularityEntry)) { return; }

            int pointsValue = 0;
            int multValue = 0;
            // Only CW, in any letter case, earns CW points; every other mode gets the SSB value.
            if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase))
            {
                pointsValue = POINTS_CW;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CW(+{0})", POINTS_CW)));
            }
            else
            {
                pointsValue = POINTS_SSB;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("SSB(+{0})", POINTS_SSB)));
            }

            // With the defaults, a CW QSO with a "/P" call scores 2 + 2 = 4, and an SSB QSO
            // without one scores 1.
            bool p_flag = hasSuffixP(fighter.Fields.RcvdCall);

            if (p_flag)
            {
                pointsValue += POINTS_P;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("'/P'(+{0})", POINTS_P)));
            }

            // Russia Mult
            IRegionEntity rusRegion = Region.GetEntityWithCheck(fighter.Fields.RcvdCall);
            if (rusRegion != null)
            {
                // The region mult is keyed by region name and band, and one is added only when
                // DiscoverMult returns true.
                NameBandMultEntry multEntry = new NameBandMultEntry(rusRegion.Name, fighter.Fields.Band);
                if (DiscoverMult(multEntry))
                {
                    multValue++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Russia '{0}' band {1} (mult+1)", multEntry.Name, multEntry.Band.CaptionMHz)));
                }
            }

            // Partisan Mult
            if (isPartisan(fighter.Fields.RcvdExch))
            {
                // The mult key uses the normalized exchange, but the diagnostic below shows the
                // raw received value.
                string exch = getNormalizedExch(fighter.Fields.RcvdExch);
                NameBandMultEntry multEntry = new NameBandMultEntry(exch, fighter.Fields.Band);
                if (DiscoverMult(multEntry))
                {
                    multValue++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Partizan '{0}' band {1} (mult+1)", fighter.Fields.RcvdExch, multEntry.Band.CaptionMHz)));
                }
            }

            // '/P' Mult
            if (p_flag)
            {
                // The "/P" mult is keyed by the whole received call and band, so each such call
                // can add one mult per band.
                NameBandMultEntry multEntry = new NameBandMultEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
                if (DiscoverMult(multEntry))
                {
                    multValue++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("'{0}' band {1} (mult+1)", multEntry.Name, multEntry.Band.CaptionMHz)));
                }
            }

            fighter.ActionArgs.Score = pointsValue;
            fighter.ActionArgs.Mult = multValue;
        }
        /// <summary>
        /// Partizan
        /// </summary>
        private bool isPartisan(string value)
        {
            // The exchange must have at least two characters and start with two letters, so "AB12"
            // qualifies while "A1" and "1AB" do not.
            return (value.Length >= 2 && char.IsLetter(value, 0) && char.IsLetter(value, 1));
        }

        private bool hasSuffixP(string callsign)
        {
            if (string.IsNullOrEmpty(callsign)) { return false; }
            // "/P" may appear anywhere in the call, in either case, so "ABC/p" counts.
            return callsign.IndexOf("/P", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Partizan Normalization
        /// </summary>
        private string getNormalizedExch(string value)
        {
            // The two-character prefix is kept and only the remainder goes through
            // TrimLeadingZeros. Values of two characters or fewer, such as "AB", come back
            // unchanged.
            if (value.Length > 2) { return value.Substring(0, 2) + StrUtils.TrimLeadingZeros(value.Substring(2)); }
            return value;
        }
    }
}
