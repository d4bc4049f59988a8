/*
 * Builds a read-only total by summing the Total of each report score item. Create is the only way
 * to get an instance, because the constructor is private. The counts and scores are simple sums.
 * The QSO percentage is averaged over the items. A null or empty array gives all zeros.
 */
using System;

namespace ZENTALIO.Core.Action.Reporting
{
	public class ReportScoreSummary : IReportScoreSummary
	{
		int qsoCountTotal;
		int qsoCountApproved;
		int scorePoints;
		int scoreMult;
		int scoreTotal;
		decimal qsoPercent;


		ReportScoreSummary()
		{
		}

		public static IReportScoreSummary Create(IReportScoreItem[] items)
		{
			ReportScoreSummary scoreSummary = new ReportScoreSummary();
			scoreSummary.update(items);
			return scoreSummary;
		}

		public int QsoCountTotal { get { return qsoCountTotal; } }
		public int QsoCountApproved { get { return qsoCountApproved; } }
		public int ScorePoints { get { return scorePoints; } }
		public int ScoreMult { get { return scoreMult; } }
		public int ScoreTotal { get { return scoreTotal; } }
		public decimal QsoPercent { get { return qsoPercent; } }

		void clear()
		{
			qsoCountTotal = 0;
			qsoCountApproved = 0;
			scorePoints = 0;
			scoreMult = 0;
			scoreTotal = 0;
			qsoPercent = 0;
		}

		void update(IReportScoreItem[] items)
		{
			// The reset makes a null array produce zeros instead of values left from an earlier
			// run.
			clear();
			if (items != null)
			{
				for (int i = 0; i < items.Length; i++)
				{
					// Each total is cast to int before it is added, so fractional parts are cut
					// off per item and large sums can overflow int.
					qsoCountTotal += (int)items[i].Total.QsoCountTotal;
					qsoCountApproved += (int)items[i].Total.QsoCountApproved;
					scorePoints += (int)items[i].Total.ScorePoints;
					// ScoreMult is filled from each item's ScoreExtra.
					scoreMult += (int)items[i].Total.ScoreExtra;
					scoreTotal += (int)items[i].Total.ScoreTotal;
					qsoPercent += items[i].Total.QsoPercent;
				}

				// This averages the summed percentages. For example, items with 90, 80 and 100 sum
				// to 270, and 270 / 3 gives 90. A single item keeps its own percent, and no
				// division happens when there are no items.
				if (items.Length > 1)
				{
					qsoPercent /= items.Length;
				}
			}
		}
	}
}
