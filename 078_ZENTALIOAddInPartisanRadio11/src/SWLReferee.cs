using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.PartisanRadio11		
{
    /// <summary>
    /// }\~english SWL Referee PartisanRadio 1.1 contest }\~russian Судья ОН для контеста "ПАРТИЗАНСКИЕ РАДИОРАССКАЗЫ"
    /// </summary>
	public class SWLReferee : DefaultSWLReferee
	{
        /// <summary>
        /// Defaults hold until BeforeFight loads the site parameters; with any other parameter type
        /// they are kept.
        /// </summary>
        private int SINGLE_POINTS = ActionParams.Default_SWLSinglePoints;
        private int DOUBLE_POINTS = ActionParams.Default_SWLDoublePoints;
        
        /// <summary>
        /// }\~english Call before fight. Load from parameters. }\~russian Требуется инициализация перед началом
        /// </summary>
        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams actionParams = Site.ActionParams as ActionParams;
            if (actionParams != null)
            {
                SINGLE_POINTS = actionParams.SWLSinglePoints;
                DOUBLE_POINTS = actionParams.SWLDoublePoints;
            }
        }
        /// <summary>
        /// }\~english Evaluate SWL observer report with review report. }\~russian Судит ОН наблюдателя на основе ОН рецензента
        /// </summary>
        public override void Evaluate(IQSO observer, IQSO review)
        {
            // Only the band is checked for listener reports; there is no round or band-change
            // check as in the main referee.
            if (DiscoverBandViolation(observer)) { return; }

            // Duplicates are keyed on the heard sent call, band and mode, so the same station
            // heard on another band scores again.
            CallBandModeSingularityEntry singularityEntry = new CallBandModeSingularityEntry(observer.Fields.SentCall, observer.Fields.Band, observer.Fields.Mode);
            if (DiscoverDuplicate(observer, singularityEntry)) { return; }

            int pointsValue;
            int multValue = 0;

            // With defaults a two-way report scores 3 and a one-way report 1.
            if (IsDoubleCatch(observer, review))
            {
                pointsValue = DOUBLE_POINTS;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                pointsValue = SINGLE_POINTS;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = pointsValue;
            // Listener reports never earn multipliers; the total is the sum of points only.
            observer.ActionArgs.Mult = multValue;
        }	
	}
}
