/*
 * Scores each contact under the A1A rules. A contact is dropped on a round, band or duplicate
 * violation, where duplicates are keyed by received call and band. It earns 5 points for an
 * all-digit A1A exchange and 1 otherwise. A newly worked A1A number gives one mult and skips the
 * district and province checks. Otherwise a new district and a new province can each add a mult,
 * unless they match the logging station's own.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.A1A
{
    internal class Referee : DefaultReferee
    {
        /// <summary>
        /// Set in BeforeFight, which must run before Evaluate, since Evaluate dereferences it.
        /// </summary>
        private ParticipantInfo fighter_info;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            fighter_info = new ParticipantInfo(actionBox);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            if (base.DiscoverRoundViolation(fighter))
                return;

            if (base.DiscoverBandViolation(fighter))
                return;

            var entry = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
            if (base.DiscoverDuplicate(fighter, entry))
                return;

            int score = 0, mult = 0;

            var exchInfo = new ParticipantInfo(fighter.Fields.RcvdCall, fighter.Fields.RcvdExch);

            // Points
            if (exchInfo.IsA1A)
                score = 5;
            else
                score = 1;

            bool a1aFlag = false;
            // a1a Mult
            if (exchInfo.IsA1A)
            {
                // The "000" format pads the key to three digits, so 7 becomes "007", while 1234
                // stays "1234".
                var a1aMult = new DefaultMultEntry(exchInfo.A1ANumber.ToString("000"));
                if (base.DiscoverMult(a1aMult))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("[{0}]", a1aMult.Name)));
                    a1aFlag = true;
                }
            }

            // Multis
            if (!a1aFlag)
            {
                // An A1A contact whose number was already worked falls through to here. Its
                // province is empty, so only its district can count, and a non-A1A contact can
                // gain up to two mults.
                if (!fighter_info.IsSameDistrict(exchInfo) && !string.IsNullOrEmpty(exchInfo.District))
                {
                    var districtMult = new DefaultMultEntry(exchInfo.District);

                    if (base.DiscoverMult(districtMult))
                    {
                        mult++;
                        fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("[{0}]", districtMult.Name)));
                    }
                }

                if (!fighter_info.IsSameProvince(exchInfo) && !string.IsNullOrEmpty(exchInfo.Province))
                {
                    var provinceMult = new DefaultMultEntry(exchInfo.Province);
                    if (base.DiscoverMult(provinceMult))
                    {
                        mult++;
                        fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("[{0}]", provinceMult.Name)));
                    }
                }
            }

            // The score is set even when no mult is found.
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
