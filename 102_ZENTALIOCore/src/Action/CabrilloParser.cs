/*
 * Parses Cabrillo log text into an ActionBox made of a header, a list of QSOs and diagnostics, and
 * can also rewrite the log text with QSO lines sorted by time. CreateActionBox walks the text line
 * by line and splits each line into a tag and a value with GetTagPair. Lines before the
 * START_OF_LOG tag are dropped, other tags go to the header, and QSO lines pass through two steps:
 * SetQSO stores raw positional values, then SetQSOFields turns them into typed fields through the
 * overridable GetQso methods. The Options value chooses the exchange layout that SetQSO applies
 * after the sent callsign. Diagnostics are added to each QSO while its values are split, and to
 * the header once the whole text has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.IO;

using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook;

using Res = ZENTALIO.Core.Properties.Resources;

namespace ZENTALIO.Core.Action
{
	public class CabrilloParser : BaseActionSiteItem, ICabrilloParser
	{
		/// <summary>
		/// Values in a QSO line may be separated by any run of spaces or tabs; SetQSO drops the
		/// empty entries that repeated separators produce.
		/// </summary>
		public static readonly string[] QSO_VALUES_SEPARATOR = new string[] { " ", "\t" };

		IParserOptions options;

		public CabrilloParser()
			: base()
		{
		}

		/// <summary>
		/// The getter never returns null: a missing value is replaced by a new
		/// CabrilloParserOptions on first read, and setting null makes the next read create a fresh
		/// default.
		/// </summary>
		public IParserOptions Options
		{
			get
			{
				if (options == null)
					options = new CabrilloParserOptions();
				return options;
			}
			set
			{
				options = value;
			}
		}

		/// <summary>
		/// Null when Options holds an IParserOptions that is not ICabrilloParserOptions;
		/// getExchFormat then falls back to Default.
		/// </summary>
		public ICabrilloParserOptions CabrilloOptions
		{
			get
			{
				return this.Options as ICabrilloParserOptions;
			}
		}

		// Parsing

		private ActionBox createActionBox()
		{
			// Built through the site's factory, then given a header, a QSO container and a
			// diagnosis, each holding a back-reference to the box; both parsing paths add to these
			// parts, so they must exist first.
			ActionBox actionBox = (ActionBox)Site.ActionFactory.CreateSiteItem(typeof(ActionBox), typeof(IActionBox));

			actionBox.Header = new ActionBoxHeader(actionBox);
			actionBox.QSO = new ActionBoxQSOContainer(actionBox);
			actionBox.Diagnosis = new ActionBoxDiagnosis(actionBox);

			return actionBox;
		}

		public virtual IActionBox CreateActionBox(string content, IActionEnvironment environment)
		{
			ActionBox actionBox = createActionBox();

			// startOfLog gates everything: until a START_OF_LOG tag appears, lines are read but
			// dropped. endOfLog stops the loop only after the END_OF_LOG line has itself been
			// stored as a header field.
			bool startOfLog = false;
			bool endOfLog = false;

			StringReader reader = new StringReader(content);
			string[] pair;
			string line;
			// Counts every physical line from zero, including blank and skipped ones, so a QSO's
			// LineNumber is its zero-based line position in content.
			int lineNumber = 0;

			while (((line = reader.ReadLine()) != null) && !endOfLog)
			{
				line = line.Trim();
				if (!String.IsNullOrEmpty(line))
				{
					pair = GetTagPair(line);

					if (!startOfLog)
					{
						// The START_OF_LOG line also falls through to the block below and is
						// stored as a header field, which is what lets diagnoseParsing find it.
						if (IsTag(pair[0], CabrilloTag.START_OF_LOG))
							startOfLog = true;
					}

					if (startOfLog)
					{

						if (!IsTag(pair[0], CabrilloTag.QSO))
						{
							((ActionBoxHeader)actionBox.Header).SetField(pair[0], pair[1]);
							endOfLog = IsTag(pair[0], CabrilloTag.END_OF_LOG);
						}
						else
						{
							ActionBoxQSO qso = new ActionBoxQSO(actionBox);

							SetQSO(pair[1], qso);
							qso.LineNumber = lineNumber;
							// One-based among QSOs: it is computed before Add, so the first QSO
							// line gets 1 while the container is still empty.
							qso.Index = actionBox.QSO.Count + 1;

							ActionBoxQSOFields fields = new ActionBoxQSOFields(qso);
							// SetQSO must run first, because SetQSOFields reads the raw values
							// back through GetField.
							SetQSOFields(fields, qso, environment);
							qso.Fields = fields;

							((ActionBoxQSOContainer)actionBox.QSO).Add(qso);
						}
					}
				}
				lineNumber++;
			}

			// Runs even when the text is empty or START_OF_LOG never appears; in that case the
			// header is empty, so all three mandatory-tag checks and the no-QSO check add
			// diagnoses.
			diagnoseParsing(actionBox);
			return actionBox;
		}

		public static bool IsTag(string tagName, string pattern)
		{
			return String.Equals(tagName, pattern, StringComparison.OrdinalIgnoreCase);
		}

		protected virtual string[] GetTagPair(string s)
		{
			string[] pair = new string[] { String.Empty, String.Empty };
			// Without a separator both parts stay empty strings. The tag part is trimmed and
			// upper-cased, while the value part is only trimmed, so its case is kept.
			int sepIndex = s.IndexOf(CabrilloTag.TAG_VALUE_SEPARATOR, StringComparison.OrdinalIgnoreCase);
			if (sepIndex >= 0)
			{
				pair[0] = s.Substring(0, sepIndex).Trim().ToUpper();
				pair[1] = s.Substring(sepIndex + 1).Trim();
			}
			return pair;
		}

		void SetQSO(string s, ActionBoxQSO qso)
		{
			// Positions 0 to 4 mean the same in every format; later positions depend on the
			// exchange format. A missing position reads as an empty string through GetFieldValue.
			string[] values = s.Split(QSO_VALUES_SEPARATOR, StringSplitOptions.RemoveEmptyEntries);
			qso.SetField(CabrilloTag.QSO_FIELD_FREQ, GetFieldValue(values, 0));
			qso.SetField(CabrilloTag.QSO_FIELD_MODE, GetFieldValue(values, 1));
			qso.SetField(CabrilloTag.QSO_FIELD_DATE, GetFieldValue(values, 2));
			qso.SetField(CabrilloTag.QSO_FIELD_TIME, GetFieldValue(values, 3));
			qso.SetField(CabrilloTag.QSO_FIELD_SENT_CALL, GetFieldValue(values, 4));

			// A format value not listed in this switch sets only the first five fields and runs no
			// field-count check.
			switch (getExchFormat())
			{
				case CabrilloExchFormatEnum.Default:
				case CabrilloExchFormatEnum.RstExch:
					qso.SetField(CabrilloTag.QSO_FIELD_SENT_RST, GetFieldValue(values, 5));
					qso.SetField(CabrilloTag.QSO_FIELD_SENT_EXCH, GetFieldValue(values, 6));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_CALL, GetFieldValue(values, 7));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_RST, GetFieldValue(values, 8));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_EXCH, GetFieldValue(values, 9));
					// Default and RstExch expect ten values: a line with eleven puts the eleventh
					// into the tail, and a line with eight leaves the received RST and exchange
					// empty and adds a diagnosis.
					setTail(values, qso, 10);
					break;
				case CabrilloExchFormatEnum.RstExchExch2:
					qso.SetField(CabrilloTag.QSO_FIELD_SENT_RST, GetFieldValue(values, 5));
					qso.SetField(CabrilloTag.QSO_FIELD_SENT_EXCH, GetFieldValue(values, 6));
					qso.SetField(CabrilloTag.QSO_FIELD_SENT_EXCH2, GetFieldValue(values, 7));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_CALL, GetFieldValue(values, 8));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_RST, GetFieldValue(values, 9));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_EXCH, GetFieldValue(values, 10));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2, GetFieldValue(values, 11));
					setTail(values, qso, 12);
					break;
				case CabrilloExchFormatEnum.ExchExch2:
					qso.SetField(CabrilloTag.QSO_FIELD_SENT_EXCH, GetFieldValue(values, 5));
					qso.SetField(CabrilloTag.QSO_FIELD_SENT_EXCH2, GetFieldValue(values, 6));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_CALL, GetFieldValue(values, 7));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_EXCH, GetFieldValue(values, 8));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2, GetFieldValue(values, 9));
					setTail(values, qso, 10);
					break;
				case CabrilloExchFormatEnum.Exch:
					qso.SetField(CabrilloTag.QSO_FIELD_SENT_EXCH, GetFieldValue(values, 5));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_CALL, GetFieldValue(values, 6));
					qso.SetField(CabrilloTag.QSO_FIELD_RCVD_EXCH, GetFieldValue(values, 7));
					setTail(values, qso, 8);
					break;
			}

		}

		private void setTail(string[] values, ActionBoxQSO qso, int fieldsCount)
		{
			// Extra values are kept, joined with single spaces into QSO_TAIL, so tabs or repeated
			// spaces between them are not preserved. Too few values only add a diagnosis, because
			// the missing fields are already empty.
			if (values.Length > fieldsCount)
			{
				qso.Diagnosis.Add(ParserDiagnose.Create(Res.ParserDiagnose_ExceedingFields));
				string tail = String.Join(" ", values, fieldsCount, values.Length - fieldsCount);
				qso.SetField(CabrilloTag.QSO_TAIL, tail);
			}
			else if (values.Length < fieldsCount)
			{
				qso.Diagnosis.Add(ParserDiagnose.Create(Res.ParserDiagnose_NotEnoughFields));
			}
		}

		private CabrilloExchFormatEnum getExchFormat()
		{
			if (this.CabrilloOptions == null)
				return CabrilloExchFormatEnum.Default;
			else
				return this.CabrilloOptions.ExchFormat;
		}

		protected virtual string GetFieldValue(string[] values, int index)
		{
			// An out-of-range index gives an empty string instead of throwing.
			return (values.Length > index ? values[index] : String.Empty);
		}

		private void diagnoseParsing(IActionBox actionBox)
		{
			// START_OF_LOG, CALLSIGN and NAME must be present in the header; each missing one adds
			// its own diagnosis.
			CheckMandatoryHeaderTag(actionBox, CabrilloTag.START_OF_LOG);
			CheckMandatoryHeaderTag(actionBox, CabrilloTag.CALLSIGN);
			CheckMandatoryHeaderTag(actionBox, CabrilloTag.NAME);

			if (actionBox.QSO.Count == 0)
			{
				actionBox.Header.Diagnosis.Add(ParserDiagnose.Create(Res.ParserDiagnose_QSONotFound));
			}
		}

		protected virtual void CheckMandatoryHeaderTag(IActionBox actionBox, string name)
		{
			if (!actionBox.Header.HasField(name))
			{
				actionBox.Header.Diagnosis.Add(ParserDiagnose.Create(String.Format(Res.ParserDiagnose_MissingMandatoryHeaderTag, name)));
			}
		}

		private void SetQSOFields(ActionBoxQSOFields fields, IQSO qso, IActionEnvironment environment)
		{
			fields.FreqKHz = GetQsoFreqKHz(qso);
			fields.Mode = GetQsoMode(qso);
			fields.DateTime = GetQsoDateTime(qso);
			// The shift, in minutes, is applied only to parsed times, so DateTime.MinValue stays
			// the marker of an unparsed time. getSortByTimeContent passes null and therefore sorts
			// on unshifted times.
			if (environment != null)
				if (environment.TimeShift != 0 && fields.DateTime != DateTime.MinValue)
					fields.DateTime = fields.DateTime.AddMinutes(environment.TimeShift);
			fields.SentCall = GetQsoSentCall(qso);
			fields.SentRst = GetQsoSentRst(qso);
			fields.SentExch = GetQsoSentExch(qso);
			fields.SentExch2 = GetQsoSentExch2(qso);
			fields.SentExchange = GetQsoSentExchange(qso);
			fields.RcvdCall = GetQsoRcvdCall(qso);
			fields.RcvdRst = GetQsoRcvdRst(qso);
			fields.RcvdExch = GetQsoRcvdExch(qso);
			fields.RcvdExch2 = GetQsoRcvdExch2(qso);
			fields.RcvdExchange = GetQsoRcvdExchange(qso);
		}

		protected virtual int GetQsoFreqKHz(IQSO qso)
		{
			string value = GetFreqValue(qso.GetField(CabrilloTag.QSO_FIELD_FREQ));
			int freqKHz;
			// An empty or non-numeric frequency gives 0.
			return (Int32.TryParse(value, out freqKHz) ? freqKHz : 0);
		}

		protected string GetFreqValue(string value)
		{
			if (String.IsNullOrEmpty(value))
				return value;
			// Only the part before the first dot is kept, so 14025.5 becomes 14025. A dot at index
			// 0 is not cut, so .5 fails to parse in GetQsoFreqKHz and gives 0.
			int index = value.IndexOf('.');
			if (index > 0)
				return value.Substring(0, index);
			return value;
		}

		protected virtual string GetQsoMode(IQSO qso)
		{
			return qso.GetField(CabrilloTag.QSO_FIELD_MODE);
		}

		protected virtual DateTime GetQsoDateTime(IQSO qso)
		{
			string date = qso.GetField(CabrilloTag.QSO_FIELD_DATE);
			string time = qso.GetField(CabrilloTag.QSO_FIELD_TIME);
			DateTime dateTime;
			// Date and time are joined and must match a four-digit year, a dash-separated month
			// and day, then four digits of hours and minutes, in the invariant culture; anything
			// else yields DateTime.MinValue.
			return (DateTime.TryParseExact(date + time, "yyyy-MM-ddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime) ? dateTime : DateTime.MinValue);
		}

		protected virtual string GetQsoSentCall(IQSO qso)
		{
			return Callsign.CleanOptional(qso.GetField(CabrilloTag.QSO_FIELD_SENT_CALL));
		}

		protected virtual string GetQsoSentRst(IQSO qso)
		{
			return qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST);
		}

		protected virtual string GetQsoSentExch(IQSO qso)
		{
			return qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH);
		}

		protected virtual string GetQsoSentExch2(IQSO qso)
		{
			return qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2);
		}

		protected virtual string GetQsoSentExchange(IQSO qso)
		{
			string rst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
			string exch = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
			string exch2 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2));
			// Only the ends are trimmed: if the middle part comes back empty, two spaces remain
			// between the other two.
			return (rst + " " + exch + " " + exch2).Trim();
		}

		protected virtual string GetQsoRcvdCall(IQSO qso)
		{
			return Callsign.CleanOptional(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL));
		}

		protected virtual string GetQsoRcvdRst(IQSO qso)
		{
			return qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST);
		}

		protected virtual string GetQsoRcvdExch(IQSO qso)
		{
			return qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH);
		}

		protected virtual string GetQsoRcvdExch2(IQSO qso)
		{
			return qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2);
		}

		protected virtual string GetQsoRcvdExchange(IQSO qso)
		{
			string rst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
			string exch = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
			string exch2 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2));
			// Built the same way as the sent exchange, from the received RST and the two received
			// exchange fields.
			return (rst + " " + exch + " " + exch2).Trim();
		}

		// content preparing

		public string GetPreparedContent(string content, ParserContentPreparingEnum process)
		{
			// Any other preparing mode returns the content unchanged.
			if (process == ParserContentPreparingEnum.SortByTime)
			{
				return getSortByTimeContent(content);
			}			
			else
				return content;
		}

		private string getSortByTimeContent(string content)
		{
			// Null or empty content is returned as it is.
			if (String.IsNullOrEmpty(content))
				return content;

			// The box only owns the temporary QSOs used to compute times and is discarded
			// afterwards.
			ActionBox actionBox = createActionBox();
			List<string> heads = new List<string>();
			List<QsoSortByTimeLineWrapper> qso = new List<QsoSortByTimeLineWrapper>();
			List<string> tails = new List<string>();

			StringReader reader = new StringReader(content);
			string[] pair;
			string line;
			// isQso flips at the first QSO line and never resets. Non-QSO lines before it go to
			// heads; every later non-QSO line, including one sitting between QSOs, goes to tails
			// and is written after all QSOs.
			bool isQso = false;

			while ((line = reader.ReadLine()) != null)
			{
				// Lines are not trimmed here; GetTagPair trims the tag itself, and the original
				// line is what gets written out.
				pair = GetTagPair(line);
				if (!IsTag(pair[0], CabrilloTag.QSO))
				{
					if (!isQso)
					{
						heads.Add(line);
					}
					else
					{
						tails.Add(line);
					}
				}
				else
				{
					isQso = true;

					ActionBoxQSO q = new ActionBoxQSO(actionBox);

					SetQSO(pair[1], q);

					ActionBoxQSOFields fields = new ActionBoxQSOFields(q);
					// No environment is passed, so no time shift is applied to the sort keys.
					SetQSOFields(fields, q, null);

					QsoSortByTimeLineWrapper w = new QsoSortByTimeLineWrapper(line, fields.DateTime);

					qso.Add(w);
				}
			}

			// OrderBy is stable, so QSOs with the same time keep their order. Lines whose time did
			// not parse carry MinValue and go first.
			qso = qso.OrderBy(entry => entry, Comparer<QsoSortByTimeLineWrapper>.Create(sortByTimeAsc)).ToList();

			// AppendLine ends every line, including the last one, with Environment.NewLine. Blank
			// head lines are kept, but blank tail lines are dropped.
			StringBuilder sb = new StringBuilder();

			foreach (string s in heads)
			{
				sb.AppendLine(s);
			}

			foreach (QsoSortByTimeLineWrapper w in qso)
			{
				sb.AppendLine(w.Line);
			}

			foreach (string s in tails)
			{
				if (!String.IsNullOrEmpty(s))
					sb.AppendLine(s);
			}

			return sb.ToString();
		}

		private int sortByTimeAsc(QsoSortByTimeLineWrapper x, QsoSortByTimeLineWrapper y)
		{
			// Every wrapper added above is non-null; the null branch treats such a pair as equal.
			if ((x != null) && (y != null))
				return x.LineTime.CompareTo(y.LineTime);
			else
				return 0;
		}
	}

	/// <summary>
	/// Pairs the original QSO line with its parsed time, so the sort can reorder lines while their
	/// text is written back unchanged.
	/// </summary>
	class QsoSortByTimeLineWrapper
	{
		string line;
		DateTime lineTime;

		internal QsoSortByTimeLineWrapper(string line, DateTime lineTime)
		{
			this.line = line;
			this.lineTime = lineTime;
		}

		public string Line
		{
			get
			{
				return this.line;
			}
		}

		public DateTime LineTime
		{
			get
			{
				return this.lineTime;
			}
		}
	}
}
