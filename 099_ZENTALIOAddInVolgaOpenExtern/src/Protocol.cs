/*
 * Builds the plain-text protocol for one log: header fields, the header diagnosis if any, then one
 * line per QSO with its fields, score and the diagnoses visible in the protocol, and last a score
 * summary. The summary comes from a new total made through the site's action factory and evaluated
 * over the same action box, so it reflects what the referee set on each QSO.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.VolgaOpenExtern
{
    /// <summary>
    /// Protocol
    /// </summary>
    public class Protocol : DefaultProtocol
    {
        /// <summary>
        /// A line constant.
        /// </summary>
        private const string LINE = "-------------------------------------------------------------------------------";

		/// <summary>
		/// Performs the building of a protocol based on the action box data.
		/// </summary>
		/// <param name="actionBox">The action box.</param>
		protected override void PerformBuild(IActionBox actionBox)
		{
			AppendLine(string.Format("{0} : {1}", CabrilloTag.CALLSIGN, actionBox.Header.GetField(CabrilloTag.CALLSIGN)));
			AppendLine(string.Format("{0} : {1}", CabrilloTag.NAME, actionBox.Header.GetField(CabrilloTag.NAME)));
			AppendLine(string.Format("{0} : {1}", CabrilloTag.ADDRESS, actionBox.Header.GetField(CabrilloTag.ADDRESS)));

			if (!actionBox.Header.Diagnosis.IsEmpty) 
			{
				AppendLine(LINE);
				AppendLine(actionBox.Header.Diagnosis.ToString());
			}

			AppendLine(LINE);
			// The field list is read once and reused for every QSO, so all rows share one column
			// order, with each value followed by a tab.
			string[] fields = actionBox.QSO.GetFields();
			foreach (IQSO qso in actionBox.QSO) 
			{
				// The index is right-aligned to three characters, so QSO 7 prints as "QSO   7 : ".
				Append(string.Format("QSO {0,3} : ", qso.Index));
				foreach (string field in fields)
				{
					Append(qso.GetField(field));
					Append("\t");
				}
				Append(": ");
				Append(ScoreToString(qso.ActionArgs.Score));
				Append("\t");
				if (!qso.Diagnosis.IsEmpty) 
				{
					IDiagnose[] diagnoses = qso.Diagnosis.GetDiagnoses(ActionDiagnoseCondition.Create(ActionDiagnoseVisibility.Protocol));
					Append(Diagnosis.ToStringJoined(diagnoses, ", "));
				}
				AppendLine();
			}

			{
				var total = base.Site.ActionFactory.CreateTotal();
				total.Evaluate(actionBox);

				AppendLine(LINE);
				AppendLine(string.Format("Score summary (total): {0}", ScoreToString((decimal)total.ScoreTotal)));
				if (total is Total)
					AppendLine(string.Format("Last time: {0}", ((Total)total).LastTime.ToString("HH:mm")));
			}
		}
	}
}
