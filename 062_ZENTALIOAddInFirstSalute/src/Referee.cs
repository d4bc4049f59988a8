/*
 * Scores each QSO after the default round and duplicate checks. A contact earns 3 points when
 * exactly one side has an Orel callsign and 1 point otherwise, and it gets a matching diagnose
 * note. The multiplier is left at zero. Duplicates are judged per received callsign and round
 * through SingularityEntry.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.FirstSalute
{
public class Referee : DefaultReferee
{
	private bool isOrel(string callsign)
	{
		// Looks for 3E from the third character on. For example, AB3E leaves 3E and matches, while
		// callsigns of two characters or fewer never match.
		return callsign.Length > 2 && callsign.Substring(2).Contains("3E");
	}

	public override void Evaluate(IQSO fighter, IQSO partner)
	{
		int roundNumber = GetRoundNumber(fighter);

		if (DiscoverRoundViolation(fighter, roundNumber))
		{
			return;
		}

		SingularityEntry entry = new SingularityEntry(fighter.Fields.RcvdCall, roundNumber);

		if (DiscoverDuplicate(fighter, entry))
		{
			return;
		}
		int score = 0;
		int kntrs = 0;

		if (isOrel(fighter.Owner.Callsign))
		{
			if (isOrel(fighter.Fields.RcvdCall))
			{
				score = 1;
				fighter.Diagnosis.Add(ActionDiagnose.Create("Orel (+1)"));
			}
			else
			{
				score = 3;
				fighter.Diagnosis.Add(ActionDiagnose.Create("(+3)"));
			}
		}
		else
		{
			if (isOrel(fighter.Fields.RcvdCall))
			{
				score = 3;
				fighter.Diagnosis.Add(ActionDiagnose.Create("Orel (+3)"));
			}
			else
			{
				score = 1;
				fighter.Diagnosis.Add(ActionDiagnose.Create("(+1)"));
			}
		}
		fighter.ActionArgs.Score = score;
		fighter.ActionArgs.Mult = kntrs;
	}
}

internal class SingularityEntry : DefaultSingularityEntry
{
	public int Round;

	public SingularityEntry(string callsign, int round)
		: base(callsign)
	{
		Round = round;
	}

	public override bool Equals(object obj)
	{
		return obj is SingularityEntry && base.Equals(obj) && Round.Equals((obj as SingularityEntry).Round);
	}
	public override int GetHashCode()
	{
		return base.GetHashCode() ^ Round.GetHashCode();
	}
}
}
