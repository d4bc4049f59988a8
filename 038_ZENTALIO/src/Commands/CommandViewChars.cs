namespace ZENTALIO.Commands {
	#region decl
	//! Send command to Text Viewer to pound inside it some character
	//! Character table is defined outside the command
	public class CommandViewChars : Command {

		//! Character text
		private string text;

		//! Standard constructor with text to pound
		public CommandViewChars(string text) : base(CommandKind.ViewChars) {
			// Null is stored as given; no default applies here.
			this.text = text;
		}

		//! Character text
		public string Text {
			get { return text; }
		}
	}
	#endregion
}
