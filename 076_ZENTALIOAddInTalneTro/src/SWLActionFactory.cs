/*
 * Scores listener reports. After the band check, a report is a duplicate when the same
 * sent+received call pair repeats on a band. A report scores 1 when IsDoubleCatch holds and 0
 * otherwise, and its multiplier is always 0. The factory wires in this referee and sets the total
 * kind to adding.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.SWL;


namespace ZENTALIO.AddIn.TalneTro
{
	class SWLReferee : DefaultSWLReferee
	{
		public override void Evaluate (IQSO observer, IQSO review)
		{
			if(DiscoverBandViolation(observer))
				return;

			// The key combines both calls with the band only, so the same pair heard again on that
			// band in another mode counts as a duplicate.
			CallBandSingularityEntry singularityEntry = new CallBandSingularityEntry(
				observer.Fields.SentCall + observer.Fields.RcvdCall,
				observer.Fields.Band);

			if(DiscoverDuplicate(observer, singularityEntry))
				return;


			int score = 0;
			int mult = 0;

			if(IsDoubleCatch(observer, review))
			{
				//дуплет

				score = 1;
				observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
			}
			else
			{
				//одиночный приём

				score = 0;
				observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
			}

			observer.ActionArgs.Score = (decimal)score;
			observer.ActionArgs.Mult = (decimal)mult;                 // странное решение..
		}
	}

	public class SWLActionFactory : DefaultSWLActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(SWLReferee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Adding;
		}

	}

}
