/*
 * Builds the UBN text for one log: header fields, a score summary with the last time, the header
 * diagnosis, then a list of rejected QSOs. The list holds only QSOs that are unapproved, not
 * excluded and whose received call is in the Intern table. Each row shows frequency, mode, time
 * and received call, followed by the diagnoses visible for UBN.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.VolgaOpenExtern {
	/// <summary>
	/// Shows the information of a member based on the log file.
	/// </summary>
	public class Ubn : DefaultUbn
	{
		#region Constants

		/// <summary>
		/// A line constant.
		/// </summary>
		private const string LINE = "------------------------------------------------------------------------------------";

		#endregion // Constants

		/// <summary>
		/// Performs the building of a UBN based on the action box data.
		/// </summary>
		/// <param name="actionBox">The action box.</param>
		protected override void PerformBuild(IActionBox actionBox)
		{
			AppendLine(string.Format("{0} : {1}", CabrilloTag.CALLSIGN, actionBox.Header.GetField(CabrilloTag.CALLSIGN)));
			AppendLine(string.Format("{0} : {1}", CabrilloTag.NAME, actionBox.Header.GetField(CabrilloTag.NAME)));
			AppendLine(string.Format("{0} : {1}", CabrilloTag.ADDRESS, actionBox.Header.GetField(CabrilloTag.ADDRESS)));
			AppendLine(LINE);
			
			// A new total is created and evaluated over this box. The last-time line appears only
			// when the factory yields this add-in's Total.
			var total = base.Site.ActionFactory.CreateTotal();
			total.Evaluate(actionBox);
			AppendLine(string.Format("Score summary (total): {0}", ScoreToString((decimal)total.ScoreTotal)));
			if (total is Total)
				AppendLine(string.Format("Last time: {0}", ((Total)total).LastTime.ToString("HH:mm")));
			AppendLine(LINE);

			if (!actionBox.Header.Diagnosis.IsEmpty)
				AppendLine(actionBox.Header.Diagnosis.ToString());
			AppendLine();

			// The section heading depends on the inherited check, while the rows are filtered
			// again below by the three conditions.
			if (ContainsNotApprovedQSO(actionBox))
			{
				AppendLine("UBN reports:");
				AppendLine();
				foreach (IQSO qso in actionBox.QSO)
				{
					if (!qso.ActionArgs.Approved && !qso.ActionArgs.Excluded && Intern.Contains(qso.Fields.RcvdCall))
					{
						Append(string.Format("QSO {0,3} : ", qso.Index));
						Append(qso.GetField(CabrilloTag.QSO_FIELD_FREQ));
						Append("\t");
						Append(qso.GetField(CabrilloTag.QSO_FIELD_MODE));
						Append("\t");
						Append(qso.GetField(CabrilloTag.QSO_FIELD_TIME));
						Append("\t");
						Append(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL));
						Append("\t");
						Append(": ");
						if (!qso.Diagnosis.IsEmpty)
						{
							IDiagnose[] diagnoses = qso.Diagnosis.GetDiagnoses(ActionDiagnoseCondition.Create(ActionDiagnoseVisibility.UBN));
							Append(Diagnosis.ToStringJoined(diagnoses, ", "));
						}
						AppendLine();
					}
				}
			}
		}
	}
}
