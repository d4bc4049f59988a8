namespace ZENTALIO.Commands {
	#region decl
	//! Tells Member Engine ot load member info to FIND window
	public class CommandFindMember : Command {

		/// <summary>
		/// Starts empty so the parameterless constructor never exposes null.
		/// </summary>
		private string callsign = string.Empty;

		//! Constructs command with no params
		public CommandFindMember() : base(CommandKind.FindMember) {
		}

		//! Constructs command for given callsign
		public CommandFindMember(string callsign) : this() {
			// Chains to the parameterless constructor so the command kind is set once.
			this.callsign = callsign;
		}

		//! Member callsign
		public string Callsign {
			get { return callsign; }
			set { callsign = value; }
		}

	}
	#endregion
}
