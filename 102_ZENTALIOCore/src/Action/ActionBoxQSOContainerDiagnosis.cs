using System.Collections.Generic;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// The diagnoses of a log's QSO list: its own, followed by those of each QSO in order.
	/// </summary>
	public class ActionBoxQSOContainerDiagnosis : BaseDiagnosis
	{
		private ActionBoxQSOContainer owner;
		private Diagnosis own = new Diagnosis();

		public ActionBoxQSOContainerDiagnosis(ActionBoxQSOContainer owner)
		{
			this.owner = owner;
		}

		public override bool IsEmpty
		{
			get { return GetDiagnoses().Length == 0; }
		}

		public override void Clear()
		{
			own.Clear();
			foreach (IQSO qso in owner)
			{
				qso.Diagnosis.Clear();
			}
		}

		public override void Add(IDiagnose diagnose)
		{
			own.Add(diagnose);
		}

		public override IDiagnose[] GetDiagnoses()
		{
			List<IDiagnose> result = new List<IDiagnose>(own.GetDiagnoses());
			foreach (IQSO qso in owner)
			{
				result.AddRange(qso.Diagnosis.GetDiagnoses());
			}
			return result.ToArray();
		}
	}
}
