using System.Collections.Generic;
using ZENTALIO.Core.Action;

namespace ZENTALIO.Core.Diagnostics.Defects
{
	public class DefectCollection : List<IDefect>
	{
	}

	/// <summary>
	/// A rule that looks for defects in a log; derived rules fill the collection.
	/// </summary>
	public abstract class BaseDefectRule : IDefectRule
	{
		public IDefect[] GetDefects(IActionBox actionBox)
		{
			DefectCollection defects = new DefectCollection();
			ExploreDefects(actionBox, defects);
			return defects.ToArray();
		}

		protected abstract void ExploreDefects(IActionBox actionBox, DefectCollection defects);
	}

	/// <summary>
	/// Runs the defect rules over a log: the log must name its callsign and hold QSOs, and every
	/// diagnosis the parser left becomes an informational defect at its line.
	/// </summary>
	public class Defectoscope : BaseActionSiteItem, IDefectoscope
	{
		private List<IDefect> defects = new List<IDefect>();

		protected virtual IDefectRule[] GetRules()
		{
			return new IDefectRule[] { new ActionBoxDefectRule() };
		}

		public void Clear()
		{
			defects.Clear();
		}

		public void Evaluate(IActionBox actionBox)
		{
			Clear();
			foreach (IDefectRule rule in GetRules())
			{
				defects.AddRange(rule.GetDefects(actionBox));
			}
			foreach (IDiagnose diagnose in actionBox.Header.Diagnosis.GetDiagnoses())
			{
				if (diagnose is ParserDiagnose)
					defects.Add(new InformDefect(diagnose.ToString()));
			}
			foreach (IQSO qso in actionBox.QSO)
			{
				foreach (IDiagnose diagnose in qso.Diagnosis.GetDiagnoses())
				{
					if (diagnose is ParserDiagnose)
						defects.Add(new InformDefect(qso.LineNumber + 1, diagnose.ToString()));
				}
			}
		}

		public IDefect[] GetDefects()
		{
			return defects.ToArray();
		}

		public bool HasCriticalDefects()
		{
			foreach (IDefect defect in defects)
			{
				if (defect.Priority == DefectPriority.Critical)
					return true;
			}
			return false;
		}

		public int DefectsCount
		{
			get { return defects.Count; }
		}
	}
}
