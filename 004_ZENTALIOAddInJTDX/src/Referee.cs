/*
 * Scores each logged contact for a contest. Before evaluation, the operator's own callsign is
 * resolved once to a country entry. Each contact is then checked for round, band and duplicate
 * violations, scored by distance, and tested for a new multiplier. Contacts with a Mongolian
 * station form multipliers per callsign and band, and all others per country and band.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.JTDX
{
    class Referee : DefaultReferee
    {
        /// <summary>
        /// Set by BeforeFight, so BeforeFight must run before Evaluate; it is null when the
        /// callsign has no CTY entry.
        /// </summary>
        ICtyEntity fighter_cty;
        bool fighter_isMongolia;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            this.fighter_cty = CTY.GetEntity(actionBox.Callsign);
            this.fighter_isMongolia = Countries.IsArea(fighter_cty, Area.Mongolia);
        }
        
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // When a check flags the contact, it returns true and no score or mult is set here.
            if (DiscoverRoundViolation(fighter)) return;
            if (DiscoverBandViolation(fighter)) return;
            // The duplicate key is the received callsign plus the band, so working the same
            // station on another band is not a duplicate.
            if (DiscoverDuplicate(fighter, new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band))) return;

            if (this.fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
                return;
            }

            var partner_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (partner_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }
            var partner_isMongolia = Countries.IsArea(partner_cty, Area.Mongolia);

            int score = 0;
            int mult = 0;

            // Mongolia to Mongolia scores 0 even though both are in the same country; otherwise
            // the same country gives 1, the same continent 2 and anything else 3.
            if (this.fighter_isMongolia && partner_isMongolia)
            {
                score = 0;
            }
            else if (this.fighter_cty.IsSameCountry(partner_cty))
            {
                score = 1;
            }
            else if (this.fighter_cty.IsSameContinent(partner_cty))
            {
                score = 2;
            }
            else
            {
                score = 3;
            }

            ContestMultEntry mult_entry;

            if (partner_isMongolia)
                mult_entry = new ContestMultEntry(ContestMultKind.JT, fighter.Fields.RcvdCall, fighter.Fields.Band);
            else
                mult_entry = new ContestMultEntry(ContestMultKind.DXCC, partner_cty.Country, fighter.Fields.Band);

            // Only when DiscoverMult reports the entry as new does the contact earn a mult and get
            // a diagnosis naming it.
            if (base.DiscoverMult(mult_entry))
            {
                mult = 1;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("{0} '{1}' band {2}", mult_entry.Kind.ToString(), mult_entry.Name, mult_entry.Band.CaptionMHz)));
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
    }

    enum ContestMultKind
    {
        JT,
        DXCC
    }

    /// <summary>
    /// Carries the JT or DXCC kind alongside the name and band so the diagnosis can label which
    /// multiplier was earned.
    /// </summary>
    class ContestMultEntry : NameBandMultEntry
    {
        ContestMultKind kind;

        public ContestMultEntry(ContestMultKind kind, string name, Core.Utils.Band band)
            : base(name, band)
        {
            this.kind = kind;
        }

        internal ContestMultKind Kind { get { return this.kind; } }
    }
}
