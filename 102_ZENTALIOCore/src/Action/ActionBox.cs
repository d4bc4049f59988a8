namespace ZENTALIO.Core.Action
{
	using System;
	using ZENTALIO.Core.Diagnostics;
	using ZENTALIO.Core.Utils;

	/// <summary>
	/// One parsed log: its header, its QSOs and what was found wrong in them. The parser builds
	/// the parts and sets them here.
	/// </summary>
	public class ActionBox : BaseActionSiteItem, IActionBox
	{
		private IActionEnvironment environment;
		private IHeader header;
		private IQSOContainer qso;
		private IDiagnosis diagnosis;
		private string content;

		public IActionEnvironment Environment
		{
			get { return environment; }
			set { environment = value; }
		}

		/// <summary>
		/// The CALLSIGN of the header, upper-cased; empty while there is no header.
		/// </summary>
		public string Callsign
		{
			get { return header == null ? string.Empty : Refbook.Callsign.CleanOptional(header.GetField(CabrilloTag.CALLSIGN)); }
		}

		public IHeader Header
		{
			get { return header; }
			set { header = value; }
		}

		public IQSOContainer QSO
		{
			get { return qso; }
			set { qso = value; }
		}

		public IDiagnosis Diagnosis
		{
			get { return diagnosis ?? (diagnosis = new ActionBoxDiagnosis(this)); }
			set { diagnosis = value; }
		}

		public string Content
		{
			get { return content ?? string.Empty; }
			set { content = value; }
		}

		/// <summary>
		/// The first QSO of the log; null for no log or an empty one.
		/// </summary>
		public static IQSO GetFirstQSO(IActionBox actionBox)
		{
			return actionBox != null && actionBox.QSO != null && actionBox.QSO.Count > 0 ? actionBox.QSO[0] : null;
		}
	}

	/// <summary>
	/// The typed values of one QSO line, as the parser read them. Text values never read null.
	/// </summary>
	public class ActionBoxQSOFields : IQSOFields
	{
		private IQSO qso;
		private int freqKHz;
		private string mode;
		private DateTime dateTime;
		private string sentCall;
		private string sentRst;
		private string sentExch;
		private string sentExch2;
		private string sentExchange;
		private string rcvdCall;
		private string rcvdRst;
		private string rcvdExch;
		private string rcvdExch2;
		private string rcvdExchange;

		public ActionBoxQSOFields(IQSO qso)
		{
			this.qso = qso;
		}

		public IQSO QSO
		{
			get { return qso; }
		}

		public int FreqKHz
		{
			get { return freqKHz; }
			set { freqKHz = value; }
		}

		/// <summary>
		/// The band of FreqKHz; Band.Empty outside every band.
		/// </summary>
		public Band Band
		{
			get { return Bands.GetBand(freqKHz) ?? Band.Empty; }
		}

		public string Mode
		{
			get { return mode ?? string.Empty; }
			set { mode = value; }
		}

		public DateTime DateTime
		{
			get { return dateTime; }
			set { dateTime = value; }
		}

		public string SentCall
		{
			get { return sentCall ?? string.Empty; }
			set { sentCall = value; }
		}

		public string SentRst
		{
			get { return sentRst ?? string.Empty; }
			set { sentRst = value; }
		}

		public string SentExch
		{
			get { return sentExch ?? string.Empty; }
			set { sentExch = value; }
		}

		public string SentExch2
		{
			get { return sentExch2 ?? string.Empty; }
			set { sentExch2 = value; }
		}

		public string SentExchange
		{
			get { return sentExchange ?? string.Empty; }
			set { sentExchange = value; }
		}

		public string RcvdCall
		{
			get { return rcvdCall ?? string.Empty; }
			set { rcvdCall = value; }
		}

		public string RcvdRst
		{
			get { return rcvdRst ?? string.Empty; }
			set { rcvdRst = value; }
		}

		public string RcvdExch
		{
			get { return rcvdExch ?? string.Empty; }
			set { rcvdExch = value; }
		}

		public string RcvdExch2
		{
			get { return rcvdExch2 ?? string.Empty; }
			set { rcvdExch2 = value; }
		}

		public string RcvdExchange
		{
			get { return rcvdExchange ?? string.Empty; }
			set { rcvdExchange = value; }
		}
	}
}
