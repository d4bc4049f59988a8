namespace Common.XForms
{
	using System.Windows.Forms;

	using Common.XForms.Properties;

	/// <summary>
	/// Specifies what content to display in the message box.
	/// </summary>
	public enum MessageBoxKind
	{
		/// <summary>
		/// Kinds of message dialog, each with its own caption and icon.
		/// </summary>
		Error, Question, Warning, Information, AccessDenied
	}
}
