namespace Common.XForms
{
	/// <summary>
	/// A window of the application that keeps its settings, state, place and size.
	/// </summary>
	public class BaseForm : CustomPersistentForm
	{
	}
}
