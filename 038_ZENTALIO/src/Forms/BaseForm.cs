/*
 * Form base that calls the empty, overridable InitializeForm hook on load outside design mode and
 * FinalizeForm once the form has closed, so derived forms override these hooks.
 */
using System;
using System.ComponentModel;

namespace ZENTALIO.Forms
{
	public class BaseForm : Common.XForms.BaseForm
    {
        private IContainer components = null;

		#region Constructor & Destructor

		public BaseForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Initializing & Finalizing

		protected override void OnLoad(EventArgs e)
		{
			if (!isDesignMode)
			{
				InitializeForm();
			}
			base.OnLoad(e);
		}

		protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
		{
			// Runs before the base call raises the FormClosed event.
			FinalizeForm();
			base.OnFormClosed(e);
		}

		protected virtual void InitializeForm()
		{ }

		protected virtual void FinalizeForm()
		{ }

		#endregion

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
