/*
 * Builds the per-station protocol text. It writes the header fields and any header diagnoses, then
 * one tab-separated line per QSO with its field values, score and the diagnoses visible in the
 * protocol, then a closing result line. The result comes from a new total, created by the site's
 * action factory and evaluated over the same action box. That total therefore uses whatever kind
 * the factory's total preparation sets.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.FirstSalute
{
public class Protocol : DefaultProtocol
{
	string LINE = new string('-', 71);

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

		// Field names are read once, so every QSO row lists its values in the same column order.
		string[] fields = actionBox.QSO.GetFields();
		foreach (IQSO qso in actionBox.QSO)
		{
			Append(string.Format("QSO {0,3} : ", qso.Index));
			foreach (string field in fields)
			{
				Append(qso.GetField(field));
				Append("\t");
			}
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
			IActionBoxTotal total = Site.ActionFactory.CreateTotal();
			total.Evaluate(actionBox);
			AppendLine(LINE);
			AppendLine(string.Format("Result (points, confirmed): {0} [{1:F1}%]",
				ScoreToString(total.ScorePoints), total.QsoPercent));
		}
	}
}
}
