/*
 * Scores QSOs in a round-based contest: each contact that passes the checks earns one point, plus
 * one mult when DiscoverMult accepts its region entry for that kind and round. Evaluate first runs
 * the base round and duplicate checks. It then rejects a same-round mode change with the previous
 * partner. Next it classifies the received call as R4F, Russian (RDXC) or DXCC and builds the mult
 * key. AfterProcessingQSO stores each QSO's partner, round and mode in PrevPartner, which the next
 * Evaluate call reads.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.R4FOpenTest
{
	public class Referee: DefaultReferee
	{
		/// <summary>
		/// Holds only the most recently processed QSO; it is overwritten after every QSO.
		/// </summary>
		private PrevPartner prevPartner = new PrevPartner();

		public override void AfterProcessingQSO(IQSO fighter)
		{
			base.AfterProcessingQSO(fighter);
			this.prevPartner.AssignFrom(fighter, GetRoundNumber(fighter));
		}

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			int roundNumber = this.GetRoundNumber(fighter);
			if (DiscoverRoundViolation(fighter, roundNumber))
			{
				return;
			}
			// Rejected when the call matches the previous QSO's call (ignoring case) in the same
			// round but the mode differs; the message points at that previous QSO, hence Index -
			// 1.
			if (this.prevPartner.IsModeJump(fighter, roundNumber))
			{
				((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(String.Format("Duplicate [QSO {0}]. Illegal mode change.", fighter.Index - 1)));
				fighter.ActionArgs.Approved = false;
				return;
			}
			// Band.Empty removes band from the key, so a duplicate is the same call, mode and
			// round on any band.
			SingularityEntry sEntry = new SingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Mode, roundNumber);
			if (DiscoverDuplicate(fighter, sEntry))
			{
				return;
			}
			// The score is always 1 here, and mult ends as 0 or 1.
			decimal score = 1;
			decimal mult = 0;
			string region;
			MultKind fighterMultKind = getMultKind(fighter, out region);
			// An empty region, such as from an exchange without two trailing letters, still scores
			// the point but adds no mult.
			if (!String.IsNullOrEmpty(region))
			{
				MultEntry mEntry = new MultEntry(region, fighterMultKind, roundNumber);
				if (DiscoverMult(mEntry))
				{
					mult++;
					((IDiagnozable)fighter).Diagnosis.Add(
						ActionDiagnose.Create(
							String.Format("{0} region '{1}' round {2} (mult +1)",
								mEntry.MultKind.ToString(), 
								mEntry.Name, 
								mEntry.Round)));
				}
			}

			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		internal static bool isR4F(string callsign) => Regions.IsRegion(callsign, RUS.Пензенская_область);

		private MultKind getMultKind(IQSO fighter, out string region)
		{
			// R4F is tested before Russia, so these calls count as the R4F kind, never RDXC.
			if (isR4F(fighter.Fields.RcvdCall))
			{
				region = getRegion(fighter.Fields.RcvdExch);
				return MultKind.R4F;
			}
			else
			{
				ICtyEntity entity = CTY.GetEntity(fighter.Fields.RcvdCall);
				if (Countries.IsArea(entity, Area.Russia))
				{
					region = getRegion(fighter.Fields.RcvdExch);
					return MultKind.RDXC;
				}
				else
				{
					// Outside Russia the country name stands in as the region key.
					region = entity.Country;
					return MultKind.DXCC;
				}
			}
		}

		private string getRegion(string value)
		{
			// Takes the last two characters only when both are letters and something precedes
			// them: "599ab" gives "AB", while "AB" alone or "59912" gives empty.
			if (value.Length > 2
			&& char.IsLetter(value, value.Length - 2)
			&& char.IsLetter(value, value.Length - 1))
			{
				return value.Substring(value.Length - 2).ToUpper();
			}
			return String.Empty;
		}
	}

	/// <summary>
	/// Duplicate key: the base call/band/mode key plus round, so the same call and mode in another
	/// round is not a duplicate.
	/// </summary>
	internal class SingularityEntry: CallBandModeSingularityEntry
	{
		public int Round;

		public SingularityEntry(string callsign, string mode, int round)
		: base(callsign, Band.Empty, mode)
		{
			this.Round = round;
		}

		public override Boolean Equals(Object obj)
		{
			return (obj is SingularityEntry
					&& base.Equals(obj)
					&& this.Round.Equals(((SingularityEntry)obj).Round));
		}

		/// <summary>
		/// Round is XORed into the hash so it agrees with Equals.
		/// </summary>
		public override int GetHashCode() => base.GetHashCode() ^ this.Round.GetHashCode();
	}

	enum MultKind
	{
		R4F, RDXC, DXCC
	}

	/// <summary>
	/// Mult key: the same region name counts separately for each mult kind and each round.
	/// </summary>
	class MultEntry: DefaultMultEntry
	{
		public MultKind MultKind;
		public int Round;

		public MultEntry(string name, MultKind kind, int round)
			: base(name)
		{
			this.MultKind = kind;
			this.Round = round;
		}

		public override Boolean Equals(Object obj)
		{
			return (obj is MultEntry
					&& base.Equals(obj)
					&& this.MultKind.Equals(((MultEntry)obj).MultKind)
					&& this.Round.Equals(((MultEntry)obj).Round));
		}

		public override int GetHashCode() => base.GetHashCode() ^ this.MultKind.GetHashCode() ^ this.Round.GetHashCode();
	}

	class PrevPartner
	{
		private string callsign = String.Empty;
		public int round;
		private string mode = String.Empty;

		public void AssignFrom(IQSO fighter, int round)
		{
			this.callsign = fighter.Fields.RcvdCall;
			this.round = round;
			this.mode = fighter.Fields.Mode;
		}

		public bool IsModeJump(IQSO fighter, int round)
			=> callsign.Equals(fighter.Fields.RcvdCall, StringComparison.OrdinalIgnoreCase) && this.round.Equals(round) && !mode.Equals(fighter.Fields.Mode);
	}
}
