/*
 * Scores each QSO for the contest. BeforeFight loads the configured points from the site's params,
 * then Evaluate rejects round, band and duplicate violations and awards the CW or other-mode
 * points. BeforeFight must run before Evaluate for configured values to apply; otherwise the field
 * initializers stay.
 */
using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.R3NOpenTest
{
	public class Referee : DefaultReferee
	{
		private int POINTS_CW =  				ActionParams.Default_PointsCW;
		private int POINTS_SSB = 				ActionParams.Default_PointsCW;
		
        public override void BeforeFight(IActionBox fighterActionBox)
        {
			ActionParams ap = Site.ActionParams as ActionParams;
        	if (ap != null)
        	{
				POINTS_CW = ap.PointsCW;
				POINTS_SSB = ap.PointsSSB;     		
        	}
        }
        
        public override void Evaluate(IQSO fighter, IQSO partner)
        {						
        	int round = GetRoundNumber(fighter);
        	// Each check that reports a violation ends scoring before Score is set.
        	if (DiscoverRoundViolation(fighter, round)) return;
        	if (DiscoverBandViolation(fighter)) return;
        	
        	// QSO Singularity
        	CallBandModeRoundSingularityEntry singularity = new CallBandModeRoundSingularityEntry(
        		fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);
        	if (DiscoverDuplicate(fighter, singularity)) return;
        	
        	// Point
        	int point = 0;
        	// Mode is compared ignoring case, so "cw" counts as CW; any other mode gets the SSB
        	// points.
        	if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase)) point = POINTS_CW;
        	else point = POINTS_SSB;
        	
        	fighter.ActionArgs.Score = point;
        }
        
        internal static bool isR3N(string callsign)
        {
			return Regions.IsRegion(callsign, RUS.Костромская_область);
        }
        
	}
}
