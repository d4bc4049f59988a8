using System.Windows.Forms;

namespace Common.XForms
{
	/// <summary>
	/// A modal dialog: fixed border, no minimize or maximize box, not in the task bar, centred on
	/// its owner.
	/// </summary>
	public class CustomDialogForm : CustomForm
	{
		public CustomDialogForm()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
