/*
 * Carries an open request as data: the file name and how to open it, set before dispatch and read
 * by the handler of CommandKind.Open.
 */
namespace ZENTALIO.Commands
{
    /// <summary>
    /// Opens a file, a reference book or a tournament, as OpenAs tells.
    /// </summary>
    public class CommandOpenFile : Command
    {
        /// <summary>
        /// Empty, not null, until a caller sets it.
        /// </summary>
        private string fileName = string.Empty;
        private CommandOpenFileAsKind openAs = CommandOpenFileAsKind.Empty;

        public CommandOpenFile() : base(CommandKind.Open)
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor so the kind stays Open.
        /// </summary>
        public CommandOpenFile(CommandOpenFileAsKind openAs) : this()
        {
            this.openAs = openAs;
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public CommandOpenFileAsKind OpenAs
        {
            get { return openAs; }
            set { openAs = value; }
        }
    }
}
