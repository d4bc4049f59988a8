/*
 * Writes the text protocol for one log: the Cabrillo callsign, name and address, any header
 * diagnosis, one line per QSO, then a totals line. Each QSO line holds its fields, score, mult and
 * protocol-visible diagnoses, separated by tabs. The totals come from a new total object that the
 * site's action factory creates and that is evaluated over the whole box. So the protocol shows
 * the scores and mults the referee stored on each QSO.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.GeorgiaContest
{
	/// <summary>
	/// Represent contest protocol.
	/// </summary>
	public class Protocol : DefaultProtocol
	{
		private const string LINE = "-----------------------------------------------------------------------";
		/// <summary>
		/// <see cref="DefaultProtocol.PerformBuild"/>
		/// </summary>
		protected override void PerformBuild(IActionBox actionBox)
		{
			this.AppendLine(string.Format("{0} : {1}", CabrilloTag.CALLSIGN, actionBox.Header.GetField(CabrilloTag.CALLSIGN)));
			this.AppendLine(string.Format("{0} : {1}", CabrilloTag.NAME, actionBox.Header.GetField(CabrilloTag.NAME)));
			this.AppendLine(string.Format("{0} : {1}", CabrilloTag.ADDRESS, actionBox.Header.GetField(CabrilloTag.ADDRESS)));
			if (!actionBox.Header.Diagnosis.IsEmpty)
			{
				this.AppendLine(Protocol.LINE);
				this.AppendLine(actionBox.Header.Diagnosis.ToString());
			}
			this.AppendLine(Protocol.LINE);

			// Field names are read once, so every QSO line lists the same columns in the same
			// order.
			string[] fields = actionBox.QSO.GetFields();
			foreach (IQSO qso in actionBox.QSO)
			{
				this.Append(string.Format("QSO {0,3} : ", qso.Index));
				foreach (string field in fields)
				{
					this.Append(qso.GetField(field));
					this.Append("\t");
				}
				this.Append(this.ScoreToString(qso.ActionArgs.Score));
				this.Append("\t");
				this.Append(this.ScoreToString(qso.ActionArgs.Mult));
				this.Append("\t");
				if (!qso.Diagnosis.IsEmpty)
				{
					// Only diagnoses with protocol visibility are listed, joined with commas.
					IDiagnose[] diagnoses = qso.Diagnosis.GetDiagnoses(ActionDiagnoseCondition.Create(ActionDiagnoseVisibility.Protocol));
					this.Append(Diagnosis.ToStringJoined(diagnoses, ", "));
				}
				this.AppendLine();
			}
			IActionBoxTotal total = this.Site.ActionFactory.CreateTotal();
			total.Evaluate(actionBox);
			this.AppendLine(Protocol.LINE);
			// Score points, extra (the mults) and total are printed as score/mult/total, with the
			// QSO percentage to one decimal place.
			this.AppendLine(string.Format(
				"Result (score/mult/total): {0}/{1}/{2} [{3:F1}%]", 
				ScoreToString(total.ScorePoints), 
				ScoreToString(total.ScoreExtra),
				ScoreToString(total.ScoreTotal),
				total.QsoPercent
				));
		}
	}
}
