using System;
using System.Collections.Generic;
using System.Text;

namespace ZENTALIO.Core.Diagnostics
{
	/// <summary>
	/// What was found wrong with one object. Derived diagnoses may keep their entries elsewhere,
	/// such as in the parts of a log.
	/// </summary>
	public abstract class BaseDiagnosis : IDiagnosis
	{
		public abstract bool IsEmpty { get; }

		public abstract void Clear();

		public abstract void Add(IDiagnose diagnose);

		public abstract IDiagnose[] GetDiagnoses();

		public virtual bool Contains(IDiagnoseCondition condition)
		{
			return GetDiagnoses(condition).Length > 0;
		}

		public virtual IDiagnose[] GetDiagnoses(IDiagnoseCondition condition)
		{
			List<IDiagnose> result = new List<IDiagnose>();
			foreach (IDiagnose diagnose in GetDiagnoses())
			{
				if (condition == null || condition.IsApprove(diagnose))
					result.Add(diagnose);
			}
			return result.ToArray();
		}

		/// <summary>
		/// The diagnoses, one per line.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (IDiagnose diagnose in GetDiagnoses())
			{
				if (sb.Length > 0) sb.AppendLine();
				sb.Append(diagnose.ToString());
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Diagnoses kept in order of arrival.
	/// </summary>
	public class Diagnosis : BaseDiagnosis
	{
		private List<IDiagnose> items = new List<IDiagnose>();

		public override bool IsEmpty
		{
			get { return items.Count == 0; }
		}

		public override void Clear()
		{
			items.Clear();
		}

		public override void Add(IDiagnose diagnose)
		{
			if (diagnose != null)
				items.Add(diagnose);
		}

		public override IDiagnose[] GetDiagnoses()
		{
			return items.ToArray();
		}

		public static string ToStringJoined(IDiagnose[] diagnoses, string separator)
		{
			return string.Join(separator, Array.ConvertAll(diagnoses, delegate(IDiagnose d) { return d.ToString(); }));
		}
	}

	/// <summary>
	/// A fault in the text of a log, found while it is parsed.
	/// </summary>
	public class ParserDiagnose : BaseDiagnose
	{
		public ParserDiagnose(string text)
			: base(text)
		{
		}

		public static IDiagnose Create(string text)
		{
			return new ParserDiagnose(text);
		}
	}
}
