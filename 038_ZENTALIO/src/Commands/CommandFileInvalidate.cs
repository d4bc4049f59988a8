namespace ZENTALIO.Commands
{
	/// <summary>
	/// Tells the views that a file has changed on disk, so the one that shows it reloads it.
	/// </summary>
	public class CommandFileInvalidate : Command
	{
		private readonly string fileName;

		public CommandFileInvalidate(string fileName) : base(CommandKind.FileInvalidate)
		{
			this.fileName = fileName;
		}

		public string FileName
		{
			get { return fileName; }
		}
	}
}
