/*
 * Turns Cabrillo-style log text into an action box whose header holds the tag values, whose QSO
 * container holds one entry per QSO line, and whose diagnosis lists problems found during parsing.
 * CreateActionBox reads the text line by line and splits each line into a tag and a value with
 * GetTagPair. QSO lines become QSO objects whose typed fields (frequency, mode, time, calls,
 * exchanges) are filled by the overridable GetQso* methods. A separate path, GetPreparedContent,
 * uses the same tag split and time field to reorder the QSO lines of raw text by time, leaving the
 * other lines around them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;

using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Properties;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.Core.Action.EDI
{
	public class EDIParser : BaseActionSiteItem, IEDIParser
	{
		#region IParser Members

		/// <summary>
		/// Created on first read of Options, so a parser always has EDIParserOptions unless a
		/// caller assigns other options.
		/// </summary>
		private IParserOptions options;

		public EDIParser()
		{
		}

		public IParserOptions Options
		{
            get { return options ?? (options = new EDIParserOptions()); }
			set { options = value; }
		}

        /// <summary>
        /// Null when the assigned options do not implement IEDIParserOptions.
        /// </summary>
        public IEDIParserOptions EDIOptions
        {
            get { return Options as IEDIParserOptions; }
        }

		/// <summary>
		/// Builds an empty action box through the site's factory and gives it a fresh header, QSO
		/// container and diagnosis, each bound to that box.
		/// </summary>
		private ActionBox createActionBox()
		{
			ActionBox actionBox = (ActionBox)Site.ActionFactory.CreateSiteItem(typeof(ActionBox), typeof(IActionBox));
			//
			actionBox.Header = new ActionBoxHeader(actionBox);
			actionBox.QSO = new ActionBoxQSOContainer(actionBox);
			actionBox.Diagnosis = new ActionBoxDiagnosis(actionBox);
			//
			return actionBox;
		}
		
		public virtual IActionBox CreateActionBox(string content, IActionEnvironment environment)
		{
			ActionBox actionBox = createActionBox();

			// Lines before the START_OF_LOG tag are ignored. Once the END_OF_LOG line has been
			// stored in the header, the loop stops before handling any further line.
			bool foundStartOfLog = false;
			bool foundEndOfLog = false;

			StringReader sr = new StringReader(content);
			string line;

			// Zero-based count of every physical line read, blank ones included. For example, a
			// QSO on the third line of the text gets LineNumber 2.
			int number = 0;
			while ((line = sr.ReadLine()) != null && !foundEndOfLog)
			{
				line = line.Trim();
				// Blank lines still advance the counter so that line numbers match the source
				// text.
				if (string.IsNullOrEmpty(line)) {number++; continue;}
				//
				string[] pair = GetTagPair(line);

				//
				if (!foundStartOfLog && IsTag(pair[0],CabrilloTag.START_OF_LOG))
				{
					foundStartOfLog = true;
				}
				//
				if (foundStartOfLog)
				{
					// Every non-QSO tag after the start, including START_OF_LOG and END_OF_LOG
					// themselves, becomes a header field. A line without a separator arrives here
					// as an empty tag with an empty value.
					if (!IsTag(pair[0], CabrilloTag.QSO))
					{
						//
						((ActionBoxHeader)actionBox.Header).SetField(pair[0],pair[1]);
						foundEndOfLog = IsTag(pair[0],CabrilloTag.END_OF_LOG);
					}
					else
					{
						ActionBoxQSO qso = new ActionBoxQSO(actionBox);
						SetQSO(pair[1], qso);
						//
						qso.LineNumber = number;
						// Index is the 1-based position among QSOs, taken before this QSO is
						// added, so the first QSO gets 1.
						qso.Index = actionBox.QSO.Count + 1;

						ActionBoxQSOFields fields = new ActionBoxQSOFields(qso);
						SetQSOFields(fields, qso, environment);
						qso.Fields = fields;
						//
						((ActionBoxQSOContainer)actionBox.QSO).Add(qso);
					}
				}
				//
				number++;
			}

			// Problems are recorded as diagnoses rather than thrown, so a box is returned even for
			// unusable input.
			diagnoseParsing(actionBox);
			return actionBox;
		}

		/// <summary>
		/// Case-insensitive ordinal comparison, so tag spelling in any letter case matches.
		/// </summary>
		public static bool IsTag(string tagName, string pattern)
		{
			return string.Equals(tagName, pattern, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Extracts tag-value pair from a string. 
		/// Returns an array of two strings -
		/// array[0] contains trimmed uppercased tag name;
		/// array[1] contains trimmed value.
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		protected virtual string[] GetTagPair(string s)
		{
			//
			string[] tagPair = new string[]{String.Empty,String.Empty};

			//
			int index = s.IndexOf(CabrilloTag.TAG_VALUE_SEPARATOR, StringComparison.OrdinalIgnoreCase);
			//
			if (index >= 0)
			{
				// Everything after the first separator belongs to the value, so a value may itself
				// contain the separator. A line without a separator leaves both entries empty.
				tagPair[0] = s.Substring(0, index).Trim().ToUpper();
				tagPair[1] = s.Substring(index + 1).Trim();
			}
			//
			return tagPair;
		}

		private void SetQSO(string s, ActionBoxQSO qso)
		{
		}

		private void setTail(string[] values, ActionBoxQSO qso, int fieldsCount)
		{
			if (values.Length > fieldsCount)
			{
				qso.Diagnosis.Add(ParserDiagnose.Create(Resources.ParserDiagnose_ExceedingFields));
				//
				string tail = String.Join(" ",values,fieldsCount,values.Length-fieldsCount);
				qso.SetField(CabrilloTag.QSO_TAIL,tail);
				return;
			}
			//
			if (values.Length < fieldsCount)
			{
				qso.Diagnosis.Add(ParserDiagnose.Create(Resources.ParserDiagnose_NotEnoughFields));
			}
		}

		/// <summary>
		/// Returns an empty string instead of failing when the array has fewer items than index
		/// requires.
		/// </summary>
		protected virtual string GetFieldValue(string[] values, int index)
		{
			if (values.Length <= index)
				return String.Empty;
			//
			return values[index];
		}

		/// <summary>
		/// Checks that START_OF_LOG, CALLSIGN and NAME were stored in the header and that at least
		/// one QSO was read. Each missing item adds one header diagnosis.
		/// </summary>
		private void diagnoseParsing(IActionBox actionBox)
		{
			//
			CheckMandatoryHeaderTag(actionBox, CabrilloTag.START_OF_LOG);
			CheckMandatoryHeaderTag(actionBox, CabrilloTag.CALLSIGN);
			CheckMandatoryHeaderTag(actionBox, CabrilloTag.NAME);

			if (actionBox.QSO.Count == 0)
			{
				actionBox.Header.Diagnosis.Add(ParserDiagnose.Create(Resources.ParserDiagnose_QSONotFound));
			}
		}

		protected virtual void CheckMandatoryHeaderTag(IActionBox actionBox, string name)
		{
			if (!actionBox.Header.HasField(name))
			{
				actionBox.Header.Diagnosis.Add(ParserDiagnose.Create(String.Format(Resources.ParserDiagnose_MissingMandatoryHeaderTag, name)));
			}
		}

		#endregion

		#region Fields Setting

		/// <summary>
		/// The date is parsed before the time shift is applied, and the shift is skipped when no
		/// environment is given, as during time sorting.
		/// </summary>
		private void SetQSOFields(ActionBoxQSOFields fields, IQSO qso, IActionEnvironment environment)
		{
			fields.FreqKHz = GetQsoFreqKHz(qso);
			fields.Mode = GetQsoMode(qso);
			fields.DateTime = GetQsoDateTime(qso);
			// TimeShift is in minutes and is applied after parsing, so a date that fails to parse
			// is left at MinValue without a shift; AddMinutes throws if the result falls
			// outside the DateTime range.
			if (environment != null && environment.TimeShift != 0 && fields.DateTime != DateTime.MinValue)
			{
				fields.DateTime = fields.DateTime.AddMinutes(environment.TimeShift);
			}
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

        /// <summary>
        /// The decimal part of the frequency is cut off before the integer parse. For example,
        /// "14025.5" becomes 14025. Empty, missing or non-numeric values give 0.
        /// </summary>
        protected virtual int GetQsoFreqKHz(IQSO qso)
		{
			string v = GetFreqValue(qso.GetField(CabrilloTag.QSO_FIELD_FREQ));
			int iv;
			//
			if (int.TryParse(v,out iv))
				return iv;
			//
			return 0;
		}

		protected string GetFreqValue(string value)
		{
			if (string.IsNullOrEmpty(value)) {return value;}
			//
			int index = value.IndexOf('.');
			// The check is index > 0 rather than >= 0, so a value starting with '.' is kept whole,
			// fails the integer parse and yields 0.
			if (index > 0)
				return value.Substring(0,index);
			//
			return value;
		}

		protected virtual string GetQsoMode(IQSO qso)
		{
			return qso.GetField(CabrilloTag.QSO_FIELD_MODE);
		}

		/// <summary>
		/// Date and time are joined with no separator and parsed as "yyyy-MM-ddHHmm" in the
		/// invariant culture. Any other shape returns DateTime.MinValue, which callers treat as "no
		/// time".
		/// </summary>
		protected virtual DateTime GetQsoDateTime(IQSO qso)
		{
			string date = qso.GetField(CabrilloTag.QSO_FIELD_DATE);
			string time = qso.GetField(CabrilloTag.QSO_FIELD_TIME);
			//
			DateTime dt;
			if (DateTime.TryParseExact(date + time, "yyyy-MM-ddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
				return dt;
			//
			return DateTime.MinValue;
		}

		/// <summary>
		/// The raw call field goes through Callsign.CleanOptional before it is stored.
		/// </summary>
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

		/// <summary>
		/// Joins RST, exchange and second exchange with single spaces after each passes through
		/// StrUtils.TrimLeadingZeros. Only the outer ends are trimmed, so if the exchange comes
		/// back empty, the RST and the second exchange are left two spaces apart.
		/// </summary>
		protected virtual string GetQsoSentExchange(IQSO qso)
		{
			string rst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
            string exch = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
            string exch2 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2));
			//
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

		/// <summary>
		/// Same joining rule as the sent exchange, applied to the received fields.
		/// </summary>
		protected virtual string GetQsoRcvdExchange(IQSO qso)
		{
            string rst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
            string exch = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
            string exch2 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2));
			//
			return (rst + " " + exch + " " + exch2).Trim();
		}

        #endregion


        #region Content Preparing

        /// <summary>
        /// Only SortByTime changes the text. Any other option returns the content unchanged.
        /// </summary>
        public string GetPreparedContent(string content, ParserContentPreparingEnum process)
        {
			if(process == ParserContentPreparingEnum.SortByTime)
			{
				return getSortByTimeContent(content);
			}
            return content;
        }

		/// <summary>
		/// Rebuilds the log with its QSO lines ordered by time. Null or empty input is returned
		/// unchanged.
		/// </summary>
		private string getSortByTimeContent(string content)
		{
            if (string.IsNullOrEmpty(content)) { return content; }

			//
			// Temporary action box that hosts the parsed QSO objects.
			ActionBox actionBox = createActionBox();

			//
			List<string> headerLines = new List<string>();
			// Each QSO line is kept verbatim and paired with its parsed time, so sorting never
			// alters line text.
			List<QsoSortByTimeLineWrapper> qsoLines = new List<QsoSortByTimeLineWrapper>();
			List<string> tailLines = new List<string>();
            
            StringReader sr = new StringReader(content);
			string[] pair;
			bool foundQso = false;
            string line;
			while ((line = sr.ReadLine()) != null)
            {
				// Lines are split without trimming. Any line whose tag is not QSO counts as header
				// until the first QSO has been seen.
				pair = GetTagPair(line);
				if(!IsTag(pair[0], CabrilloTag.QSO))
				{
					if(!foundQso)
					{
						headerLines.Add(line);
					}
					else
					{
						// Non-QSO lines found after the first QSO, including any between QSO
						// lines, all move below the sorted QSO block.
						tailLines.Add(line);
					}
				}
				else
				{
					foundQso = true;
					//
					ActionBoxQSO qso = new ActionBoxQSO(actionBox);
					SetQSO(pair[1], qso);

					ActionBoxQSOFields fields = new ActionBoxQSOFields(qso);
					// No environment is passed, so the time shift is not applied to sort keys.
					// QSOs whose date fails to parse get MinValue and sort first.
					SetQSOFields(fields, qso, null);

					QsoSortByTimeLineWrapper wrapper = new QsoSortByTimeLineWrapper(line, fields.DateTime);
					qsoLines.Add(wrapper);
				}
            }

			// Sort qso-lines.
			// OrderBy is a stable sort.
			qsoLines = qsoLines.OrderBy(entry => entry, Comparer<QsoSortByTimeLineWrapper>.Create(sortByTimeAsc)).ToList();

			//
			StringBuilder sb = new StringBuilder();
			// Header lines, blank ones included, are written first in their original order,
			// followed by the sorted QSO lines. AppendLine uses the platform line ending, so the
			// output ends with a newline.
			foreach (string headerLine in headerLines)
			{
				sb.AppendLine(headerLine);
			}
			foreach (QsoSortByTimeLineWrapper wrapper in qsoLines)
			{
				sb.AppendLine(wrapper.Line);
			}
			foreach (string tailLine in tailLines)
			{
                // Blank lines in the tail are dropped, unlike blank lines in the header.
                if(!string.IsNullOrEmpty(tailLine))
    				sb.AppendLine(tailLine);
			}
			//
            return sb.ToString();
		}

		/// <summary>
		/// Compares by parsed time only. A null argument makes the pair compare equal.
		/// </summary>
		private int sortByTimeAsc(QsoSortByTimeLineWrapper x, QsoSortByTimeLineWrapper y)
		{
			if(x != null && y != null)
			{
				return x.LineTime.CompareTo(y.LineTime);
			}
			return 0;
		}

        #endregion

		public static readonly string[] QSO_VALUES_SEPARATOR = new string[]{" ", "\t"};
	}

	/// <summary>
	/// Holds an unchanged QSO line together with the time used as its sort key.
	/// </summary>
	internal class QsoSortByTimeLineWrapper
	{
		private string line;
		private DateTime lineTime;

		internal QsoSortByTimeLineWrapper(string line, DateTime lineTime)
		{
			this.line = line;
			this.lineTime = lineTime;
		}

		public string Line
		{
			get { return this.line; }
		}

		public DateTime LineTime
		{
			get { return this.lineTime; }
		}
	}
}
