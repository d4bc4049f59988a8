using System;
using System.Collections;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Properties;

namespace ZENTALIO.Core.Action.SWL
{
	/// <summary>
	/// Checks a listener's log: each entry heard the station SentCall working RcvdCall, and is
	/// looked up in the log of SentCall. The closest unclaimed QSO there is the review; an entry
	/// that matches it in band, mode, time and callsigns is approved and scored.
	/// </summary>
	public class DefaultSWLActionEngine : CustomActionEngine
	{
		protected override ICustomActionFactory GetActionFactory()
		{
			return Site.SWLActionFactory;
		}

		private IMissingFiles missingFiles;

		protected IMissingFiles MissingFiles
		{
			get
			{
				if (missingFiles == null)
				{
					IActionEngine engine = Site.ActionFactory.CreateActionEngine() as IActionEngine;
					missingFiles = engine != null ? engine.GetMissingFiles(null) : new MissingFiles();
				}
				return missingFiles;
			}
		}

		/// <summary>
		/// The factory's SWL referee; without one the log gets the engine's diagnosis.
		/// </summary>
		private ISWLReferee createReferee(IActionBox actionBox, IActionContext context)
		{
			ISWLReferee referee = ActionFactory.CreateReferee(this, context) as ISWLReferee;
			if (referee == null)
				actionBox.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.Engine, Resources.ActionDiagnose_UndefinedReferee));
			return referee;
		}

		protected override void InternalFight(IActionBox actionBox, IActionContext context)
		{
			ISWLReferee referee = createReferee(actionBox, context);
			if (referee == null)
				return;
			referee.BeforeFight(actionBox);
			Hashtable knownReviews = new Hashtable();
			foreach (IQSO observer in actionBox.QSO)
			{
				referee.BeforeProcessingQSO(observer);
				if (!context.CategoryFilter.Approve(observer))
				{
					observer.ActionArgs.Excluded = true;
					observer.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.Excluded, String.Format("Excluded (filter: {0})", context.CategoryFilter.Caption)));
					referee.AfterProcessingQSO(observer);
					continue;
				}
				referee.BeforeProcessingFighter(observer);
				IActionBox[] boxes = Fighters.GetActionBoxes(observer.Fields.SentCall);
				if (boxes.Length > 0)
				{
					IQSO review = null;
					IQSODifference difference = null;
					foreach (IActionBox box in boxes)
					{
						foreach (IQSO qso in box.QSO)
						{
							if (knownReviews.ContainsKey(qso)) continue;
							IQSODifference newDifference = referee.GetDifference(observer, qso);
							if (difference == null || newDifference.IsLessThan(difference))
							{
								review = qso;
								difference = newDifference;
							}
						}
					}
					if (review != null && QSODifference.IsNotNullAndEmpty(difference) && referee.IsSentCatch(observer, review))
					{
						observer.ActionArgs.Approved = true;
						referee.Evaluate(observer, review);
						if (observer.ActionArgs.Approved)
							knownReviews.Add(review, null);
					}
					else if (review != null)
					{
						observer.Diagnosis.Add(ActionDiagnose.Create(referee.GetDiagnoseText_Response(review)));
						referee.Diagnose(observer, review);
					}
					else
					{
						observer.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.SWLNoResponse, referee.GetDiagnoseText(ActionDiagnoseKind.SWLNoResponse, observer)));
					}
				}
				else
				{
					IMissingFile missingFile = Site.Settings.ApproveMissing.Approve ? MissingFiles.GetMissingFile(observer.Fields.SentCall) : null;
					if (missingFile != null && missingFile.Count >= Site.Settings.ApproveMissing.RefCount)
					{
						observer.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.ApproveMissing, referee.GetDiagnoseText_ApproveMissing(observer, missingFile)));
						observer.ActionArgs.Approved = true;
						referee.Evaluate(observer);
					}
					else
					{
						observer.Diagnosis.Add(ActionDiagnose.Create(ActionDiagnoseKind.NoLog, referee.GetDiagnoseText(ActionDiagnoseKind.NoLog, observer)));
					}
				}
				referee.AfterProcessingQSO(observer);
			}
		}

		/// <summary>
		/// Every entry that passes the filter is taken as heard and scored on its own.
		/// </summary>
		protected override void InternalClaim(IActionBox actionBox, IActionContext context)
		{
			ISWLReferee referee = createReferee(actionBox, context);
			if (referee == null)
				return;
			referee.BeforeFight(actionBox);
			foreach (IQSO observer in actionBox.QSO)
			{
				referee.BeforeProcessingQSO(observer);
				if (!context.CategoryFilter.Approve(observer))
				{
					observer.ActionArgs.Excluded = true;
					referee.AfterProcessingQSO(observer);
					continue;
				}
				referee.BeforeProcessingFighter(observer);
				observer.ActionArgs.Approved = true;
				referee.Evaluate(observer);
				referee.AfterProcessingQSO(observer);
			}
		}
	}

	/// <summary>
	/// The scores of the listeners, checked by the SWL factory.
	/// </summary>
	public class DefaultSWLReportScores : DefaultReportScores
	{
		protected override ICustomActionFactory GetActionFactory()
		{
			return Site.SWLActionFactory;
		}
	}

	/// <summary>
	/// The kinds of mistakes found in one listener entry.
	/// </summary>
	public class SWLMistakes
	{
		private SWLMistakeKind value = SWLMistakeKind.Empty;

		public SWLMistakeKind Value
		{
			get { return value; }
		}

		public void Set(SWLMistakeKind kind)
		{
			value |= kind;
		}

		public bool Contains(SWLMistakeKind kind)
		{
			return (value & kind) != 0;
		}
	}
}
