/*
 * Scores each QSO by where the log owner and the partner are located, and counts multipliers by
 * received exchange and band. BeforeFight has to run before Evaluate. It loads the point values
 * from the site's ActionParams, keeping the defaults if they are another type, and records whether
 * the owner is in the UK area. Evaluate then rejects round violations and call-and-band
 * duplicates, picks the points, checks for a mult, and writes Score and Mult into ActionArgs.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.UKDXBPSK63 {
        
    internal class Referee : DefaultReferee {
        private int
            POINTS_DX_DX = ActionParams.Default_POINTS_DX_DX,
            POINTS_UK_DX = ActionParams.Default_POINTS_UK_DX,
            POINTS_DX_UK = ActionParams.Default_POINTS_DX_UK;
        
        private int MULT = 1;
        
        private bool fighter_is_UK;

        public override void BeforeFight(IActionBox fighterActionBox) {

            ActionParams actionParams = Site.ActionParams as ActionParams;
            if (actionParams != null) {
                POINTS_DX_DX = actionParams.PointsDX_DX;
                POINTS_UK_DX = actionParams.PointsUK_DX;
                POINTS_DX_UK = actionParams.PointsDX_UK;
            }

            // This is cached once per log because the owner's location selects the points branch
            // for every QSO.
            fighter_is_UK = Countries.IsArea(fighterActionBox.Callsign, Area.UK);
        }

        public override void Evaluate(IQSO fighter, IQSO partner) {

            // On either early return this method leaves Score and Mult unset.
            if (DiscoverRoundViolation(fighter)) {
                return;
            }
            
            CallBandSingularityEntry callBandEntry = 
                new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
            if (DiscoverDuplicate(fighter, callBandEntry)) {
                return;
            }
            
            // evaluate points
            int points = 0, mult = 0;
            
            // A UK owner gets POINTS_UK_DX for every contact, UK partners included, because the
            // partner's area is only checked for DX owners.
            if (fighter_is_UK) 
                // UK -> DX
                points = POINTS_UK_DX;
            else {
                bool uk = Countries.IsArea(fighter.Fields.RcvdCall, Area.UK);
                if (uk) 
                    // DX -> UK
                    points = POINTS_DX_UK;
                else
                    // DX -> DX
                    points = POINTS_DX_DX;
            }

            // evaluate mults
            if (canMult(fighter.Fields.RcvdCall)) {
                NameBandMultEntry nameBandMultEntry =
                    new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
                // A mult is credited only when DiscoverMult accepts this exchange-and-band pair;
                // otherwise mult stays 0.
                if (DiscoverMult(nameBandMultEntry)) {
                    mult = MULT;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(
                        string.Format("'{0}' band {1} (+{2} mult)", 
                            nameBandMultEntry.Name,
                            nameBandMultEntry.Band.CaptionMHz,
                            MULT)));
                }
            }
            
            fighter.ActionArgs.Score = points;
            fighter.ActionArgs.Mult = mult;
        }
        
        /// <summary>
        /// A null callsign gets no mult. For example, "G4ABC/M" and "G4ABC/AM" return false, while
        /// "G4ABC/P" returns true.
        /// </summary>
        private static bool canMult(string callsign) {
            return callsign != null && 
                   callsign.IndexOf("/M", StringComparison.OrdinalIgnoreCase) < 0 && 
                   callsign.IndexOf("/MM", StringComparison.OrdinalIgnoreCase) < 0 &&
                   callsign.IndexOf("/AM", StringComparison.OrdinalIgnoreCase) < 0;
        }
        
    }

}
