using System;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Project
{
	/// <summary>
	/// One log of the tournament: its file, the callsign it is entered under and the member's
	/// contact data. Getters never return null.
	/// </summary>
	public class CustomMember : TournamentItem, INamedObject, IRelativeFileItem, IInternetAddressed
	{
		string name;
		string callsign;
		string file;
		string email;
		string encoding;
		int timeShift;

		public string Name
		{
			get { return name ?? String.Empty; }
			set { name = value; }
		}

		public string Callsign
		{
			get { return callsign ?? String.Empty; }
			set { callsign = value; }
		}

		/// <summary>
		/// The log's file name, relative to the folder of the container that holds the member.
		/// </summary>
		public string File
		{
			get { return file ?? String.Empty; }
			set { file = value; }
		}

		public string EMail
		{
			get { return email ?? String.Empty; }
			set { email = value; }
		}

		/// <summary>
		/// Name of the log file's text encoding; empty means the system's default.
		/// </summary>
		public string Encoding
		{
			get { return encoding ?? String.Empty; }
			set { encoding = value; }
		}

		/// <summary>
		/// Minutes added to every contact time of the log.
		/// </summary>
		public int TimeShift
		{
			get { return timeShift; }
			set { timeShift = value; }
		}
	}

	/// <summary>
	/// A participant's log.
	/// </summary>
	public class Member : CustomMember
	{
	}

	/// <summary>
	/// A listener's (SWL) log.
	/// </summary>
	public class SWLMember : CustomMember
	{
	}
}
