/*
 * Scores each QSO. After round and duplicate checks, it rejects contacts made off the current
 * band, awards HQ, HB or other points, and counts a multiplier for HQ/HB exchanges per name and
 * band. BeforeFight loads the settings, BeforeProcessingFighter keeps the band state across QSOs,
 * and Evaluate reads that state without a null check, so the calls need that order. Parser also
 * uses GetNormalizeExch.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.QUAVINOR
{
    class Referee : DefaultReferee
    {
        /// <summary>
        /// These fields keep the defaults unless BeforeFight finds Site.ActionParams to be this
        /// add-in's settings type.
        /// </summary>
        private int POINTS_HQ = ActionParams.Default_POINTS_HQ;
        private int POINTS_HB = ActionParams.Default_POINTS_HB;
        private int POINTS_OTHER = ActionParams.Default_POINTS_OTHER;
        private int MULT = ActionParams.Default_MULT;
        private int CHANGE_BAND_MINUTES = ActionParams.Default_CHANGE_BAND_MINUTES;

        private CurrentBand currentBand;

        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams ap = Site.ActionParams as ActionParams;
            if (ap != null)
            {
                POINTS_HQ = ap.PointsHQ;
                POINTS_HB = ap.PointsHB;
                POINTS_OTHER = ap.PointsOther;
                MULT = ap.Mult;
                CHANGE_BAND_MINUTES = ap.ChangeBandMinutes;
            }
        }

        /// <summary>
        /// The first QSO creates the band tracker, using whatever band-change minutes are loaded at
        /// that moment. Each later QSO asks the tracker to move to its band. The resulting band
        /// state is then added to the QSO's diagnosis.
        /// </summary>
        public override void BeforeProcessingFighter(IQSO fighter)
        {
            if (currentBand == null)
            {
                currentBand = new CurrentBand(CHANGE_BAND_MINUTES);
                currentBand.AssignFrom(fighter);
            }
            else
            {
                currentBand.TryChange(fighter.Fields.Band, fighter);
            }

            fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("<{0}>", currentBand.ToString()), ActionDiagnoseVisibility.Empty));
        }

        /// <summary>
        /// None of the early returns sets Score or Mult here; only a band mismatch also sets
        /// Approved to false.
        /// </summary>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Контроль раундов
            if (DiscoverRoundViolation(fighter)) return;

            // Контроль дубликатов
            CallBandModeSingularityEntry callBandModeEntry =
                new CallBandModeSingularityEntry(
                    fighter.Fields.RcvdCall,
                    fighter.Fields.Band,
                    fighter.Fields.Mode);
            if (DiscoverDuplicate(fighter, callBandModeEntry)) return;

            // Только без смены Диапазона!
            if (!currentBand.SameBand(fighter.Fields.Band))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Unallowed band change")));
                fighter.ActionArgs.Approved = false;
                return;
            }

            int score = 0;
            int mult = 0;
            bool isHQHB = false;

            // HQ is tested before HB. Any other exchange, null included, gets POINTS_OTHER and
            // never a multiplier.
            if (isHQ(fighter.Fields.RcvdExch))
            {
                score = POINTS_HQ;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("HQ ({0}pts)", POINTS_HQ)));
                isHQHB = true;
            }
            else if (isHB(fighter.Fields.RcvdExch))
            {
                score = POINTS_HB;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("HB ({0}pts)", POINTS_HB)));
                isHQHB = true;
            }
            else
            {
                score = POINTS_OTHER;
            }

            if (isHQHB)
            {
                NameBandMultEntry multEntry =
                    new NameBandMultEntry(
                        fighter.Fields.RcvdExch,
                        fighter.Fields.Band);
                // Mult becomes MULT only when DiscoverMult returns true for this name and band.
                // Otherwise it stays 0 while the HQ/HB points still count, for example 15 points
                // with mult 0.
                if (DiscoverMult(multEntry))
                {
                    mult = MULT;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(
                                              String.Format("'{0}' band {1} (+{2} mult)",
                                                            multEntry.Name,
                                                            multEntry.Band.CaptionMHz,
                                                            MULT)));
                }
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        private static bool isHQ(string exch)
        {
            return exch != null && exch.StartsWith("HQ", StringComparison.OrdinalIgnoreCase);
        }

        private static bool isHB(string exch)
        {
            return exch != null && exch.StartsWith("HB", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Keeps the two-letter prefix exactly as written and passes the rest through
        /// TrimLeadingZeros, so "hq007" becomes "hq" plus the trimmed "007". Null and non-HQ/HB
        /// exchanges are returned unchanged.
        /// </summary>
        internal static string GetNormalizeExch(string exch)
        {
            if (isHQ(exch) || isHB(exch))
            {
                return exch.Substring(0, 2) + StrUtils.TrimLeadingZeros(exch.Substring(2)); 
            }
            return exch;
        }
    }
}
