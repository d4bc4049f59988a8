/*
 * Judges each contact in a log for the contest. BeforeFight runs once per log: it reads the
 * settings and resolves the entrant's country. BeforeProcessingFighter runs per contact: it
 * resolves the partner's country and region, decides whether the contact would be a multiplier,
 * and advances the band tracker. Evaluate then uses that shared per-contact state to reject, score
 * and count multipliers, so it depends on BeforeProcessingFighter having run first for the same
 * contact.
 */
using System;
using System.Resources;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.URDXContest
{
    public class Referee : DefaultReferee
    {
        /// <summary>
        /// These start from the defaults and are replaced in BeforeFight by the site's values when
        /// those are of this add-in's type.
        /// </summary>
        private int CHANGE_BAND_INTERVAL_MINUTES = ActionParams.Default_ChangeBandMinutes;
        private bool APPROVE_MULT_QSO = ActionParams.Default_ApproveMultQSO;

        /// <summary>
        /// fighter_cty and isFighterUkr hold for the whole log; the partner fields and isMult are
        /// overwritten for every contact.
        /// </summary>
        private ICtyEntity fighter_cty;
        private ICtyEntity partner_cty;
        private bool isFighterUkr;
        private bool isPartnerUkr;
        private string partnerUkrRegion = string.Empty;
        private bool isMult;
        /// <summary>
        /// Null until the first contact is processed, then kept for the rest of the log; Evaluate
        /// calls SameBand on it without a null check.
        /// </summary>
        private CurrentBand currentBand = null;
        
        public override void BeforeFight(IActionBox fighterActionBox)
        {
            var ap = Site.ActionParams as ActionParams;
            if (ap != null)
            {
                CHANGE_BAND_INTERVAL_MINUTES = ap.ChangeBandMinutes;
                APPROVE_MULT_QSO = ap.ApproveMultQSO;
            }

            fighter_cty = CTY.GetEntity(fighterActionBox.Callsign);
            isFighterUkr = Countries.IsArea(fighter_cty, Area.Ukraine);
        }


        public override void BeforeProcessingFighter(IQSO fighter)
        {
            partner_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
            isPartnerUkr = Countries.IsArea(partner_cty, Area.Ukraine);
            // The region is set only for Ukrainian partners; getRegion returns either two letters
            // or empty, so "kv" becomes "KV".
            partnerUkrRegion = isPartnerUkr ? getRegion(fighter).ToUpper() : string.Empty;
            // Must run before the band check below, because when the setting allows it a contact
            // that would be a multiplier does not move the current band.
            isMult = isHasMult(fighter);

            // The first contact creates the tracker and sets it from that contact. Later contacts
            // on another band call Change, unless the setting allows multiplier contacts and this
            // contact is one.
            if (currentBand == null)
            {
                currentBand = new CurrentBand(CHANGE_BAND_INTERVAL_MINUTES);
                currentBand.AssignFrom(fighter);
            }
            else if (!currentBand.SameBand(fighter.Fields.Band) && !(APPROVE_MULT_QSO && isMult))
                currentBand.Change(fighter);

            // The tracker's state is attached to every contact as a diagnosis visible to all.
            fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("<{0}>", currentBand.ToString()), ActionDiagnoseVisibility.All));
        }


        /// <summary>
        /// Checks the partner's country on this band first. The Ukrainian region is tried only when
        /// the country does not count, and only for non-Ukrainian entrants, which matches the
        /// region multiplier that Evaluate counts.
        /// </summary>
        private bool isHasMult(IQSO fighter)
        {
            if (partner_cty == null)
                return false;

            var nameBandMult = new NameBandMultEntry(partner_cty.Country, fighter.Fields.Band);
            bool mult = IsMult(nameBandMult);

            if (!mult && !isFighterUkr && isPartnerUkr && !string.IsNullOrEmpty(partnerUkrRegion))
            {
                var nameBandMult2 = new NameBandMultEntry(partnerUkrRegion, fighter.Fields.Band);                
                mult = IsMult(nameBandMult2);
            }

            return mult;
        }


        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Duplicates are keyed on received call, band and mode, so the same station on another
            // mode is scored again.
            if (DiscoverRoundViolation(fighter)) return;
            var callSignBandMode = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
            if (DiscoverDuplicate(fighter, callSignBandMode)) return;

            // An unknown country on either side returns with a diagnosis, and Score and Mult are
            // not set here.
            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    string.Format("CTY entry unknown for callsign '{0}'",
                                  fighter.Owner.Callsign)));
                return;
            }

            if (partner_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    string.Format("CTY entry unknown for callsign '{0}'",
                                  fighter.Fields.RcvdCall)));
                return;
            }

            // An off-band contact is rejected unless the setting allows multiplier contacts and
            // isMult, computed before the tracker moved, is true.
            if (!currentBand.SameBand(fighter.Fields.Band))
            {
                if (!APPROVE_MULT_QSO || !isMult)
                {
                    fighter.Diagnosis.Add(ActionDiagnose.Create("Unallowed band change"));
                    fighter.ActionArgs.Approved = false;
                    return;
                }
            }

            int score = 0;
            int mult = 0;

            // Ukrainian entrants get 1 point within their country, 2 within their continent and 3
            // otherwise, and earn country multipliers only.
            if (isFighterUkr)
            {
                if (fighter_cty.IsSameCountry(partner_cty))
                    score = 1;
                else if (fighter_cty.IsSameContinent(partner_cty))
                    score = 2;
                else
                    score = 3;

                // Countries
                var nameBandMult = new NameBandMultEntry(partner_cty.Country, fighter.Fields.Band);
                if (DiscoverMult(nameBandMult))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(
                        string.Format("DXCC country '{0}' band {1} (mult +1)", nameBandMult.Name, nameBandMult.Band.CaptionMHz)));
                }
            }
            else
            {
                // The Ukrainian check comes first, so a non-Ukrainian entrant gets 10 points for a
                // Ukrainian partner even on the same continent.
                if (isPartnerUkr)
                    score = 10;
                else if (fighter_cty.IsSameCountry(partner_cty))
                    score = 1;
                else if (fighter_cty.IsSameContinent(partner_cty))
                    score = 2;
                else
                    score = 3;

                // Countries
                var nameBandMult = new NameBandMultEntry(partner_cty.Country, fighter.Fields.Band);
                if (DiscoverMult(nameBandMult))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(
                        string.Format("DXCC country '{0}' band {1} (mult +1)", nameBandMult.Name, nameBandMult.Band.CaptionMHz)));
                }

                // The region multiplier adds to the country one, so a single contact can raise
                // mult to 2.
                if (isPartnerUkr && !string.IsNullOrEmpty(partnerUkrRegion))
                {
                    // Ukraine regions
                    var nameBandMult2 = new NameBandMultEntry(partnerUkrRegion, fighter.Fields.Band);
                    if (DiscoverMult(nameBandMult2))
                    {
                        mult++;
                        fighter.Diagnosis.Add(ActionDiagnose.Create(
                            string.Format("Ukraine region '{0}' band {1} (mult +1)",
                                nameBandMult2.Name, nameBandMult2.Band.CaptionMHz)));
                    }
                }
            }

            // ActionFactory sets the total to multiply, so these points get multiplied by the
            // summed multipliers.
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }


        /// <summary>
        /// Only an exchange of exactly two letters counts as a region: "KV" is returned, while "12"
        /// or "KVA" yields empty and no region multiplier.
        /// </summary>
        private string getRegion(IQSO fighter)
        {
            if (fighter.Fields.RcvdExch.Length == 2 && char.IsLetter(fighter.Fields.RcvdExch, 0) && char.IsLetter(fighter.Fields.RcvdExch, 1))
                return fighter.Fields.RcvdExch;
            return string.Empty;
        }
    }
}
