using System.Windows.Forms;

namespace Common.XForms
{
	/// <summary>
	/// A dialog that keeps its settings and its place; its size is its own.
	/// </summary>
	public class BaseDialogForm : CustomPersistentForm
	{
		public BaseDialogForm()
		{
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		private FormValidator validator;

		/// <summary>
		/// Checks the dialog's controls and marks those in error.
		/// </summary>
		protected FormValidator Validator
		{
			get
			{
				if (validator == null)
				{
					DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider provider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
					provider.ContainerControl = this;
					validator = new FormValidator(provider);
				}
				return validator;
			}
		}

		public override bool CanRestoreWindowState()
		{
			return false;
		}

		public override bool CanRestoreSize()
		{
			return this.FormBorderStyle == FormBorderStyle.Sizable || this.FormBorderStyle == FormBorderStyle.SizableToolWindow;
		}
	}
}
