/*
 * Shows an exception's message, followed by its inner exception's message or a resource text when
 * there is none, in a read-only memo on a dialog, and lets the user save that text to a file. Open
 * creates the form, stores the exception in a field, then calls Execute; LoadControls dereferences
 * that field, so it must be set before the form loads.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Text;
using Common.XForms.Properties;

namespace Common.XForms
{
	public class ExceptionInternalHandleForm : CustomDialogForm 
	{

		System.Exception exception;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox;
		private DevExpress.XtraEditors.MemoEdit textException;
		private DevExpress.XtraEditors.SimpleButton buttonSaveAs;
		private DevExpress.XtraEditors.SimpleButton buttonClose;

		public ExceptionInternalHandleForm()
		{
			InitializeComponent();
		}


		public static void Open(Exception e) 
		{
			// A null exception returns without creating or showing the dialog.
			if (e == null) return;
          
			ExceptionInternalHandleForm form = new ExceptionInternalHandleForm();
			form.exception = e;
			form.Execute();
		}

		protected override void LoadControls()
		{
			base.LoadControls();

			StringBuilder sb = new StringBuilder();

			// Only the top-level message and one inner level are shown; no stack trace or deeper
			// inner exceptions.
			sb.AppendLine(exception.Message);
			sb.AppendLine("");

			if (exception.InnerException == null)
				sb.AppendLine(Resources.ExceptionHandleForm_InnerExceptionUnavailable);
			else
				sb.AppendLine(exception.InnerException.Message);

			textException.Text = sb.ToString();
		}


		private void buttonSaveAs_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Title = Resources.ExceptionHandleForm_SaveDlg_Title;
			dlg.Filter = Resources.ExceptionHandleForm_SaveDlg_Filter;
			// The first placeholder gets an empty string, so the default name has two spaces
			// before the timestamp.
			dlg.FileName = string.Format("Exception {0} {1:dd-MM-yy HH-mm-ss}",
               "",
				System.DateTime.Now);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// File.Create overwrites an existing file; the finally closes the writer even if
				// the write throws.
				StreamWriter writer = new StreamWriter(File.Create(dlg.FileName));
				try
				{
					writer.WriteLine(textException.Text);		
				}
				finally
				{
					writer.Close();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionInternalHandleForm));
			this.buttonSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.textException = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textException.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSaveAs
			// 
			this.buttonSaveAs.AccessibleDescription = null;
			this.buttonSaveAs.AccessibleName = null;
			resources.ApplyResources(this.buttonSaveAs, "buttonSaveAs");
			this.buttonSaveAs.BackgroundImage = null;
			this.buttonSaveAs.Name = "buttonSaveAs";
			this.buttonSaveAs.ToolTipController = this.defaultToolTipController;
			this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.AccessibleDescription = null;
			this.buttonClose.AccessibleName = null;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.BackgroundImage = null;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.ToolTipController = this.defaultToolTipController;
			// 
			// pictureBox
			// 
			this.pictureBox.AccessibleDescription = null;
			this.pictureBox.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this.pictureBox, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pictureBox.AllowHtmlText"))));
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BackgroundImage = null;
			this.pictureBox.Font = null;
			this.pictureBox.Image = global::Common.XForms.Properties.Resources.warning_32;
			this.pictureBox.ImageLocation = null;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			this.defaultToolTipController.SetTitle(this.pictureBox, resources.GetString("pictureBox.Title"));
			this.defaultToolTipController.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.pictureBox, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureBox.ToolTipIconType"))));
			// 
			// textException
			// 
			resources.ApplyResources(this.textException, "textException");
			this.textException.BackgroundImage = null;
			this.textException.EditValue = null;
			this.textException.Name = "textException";
			this.textException.Properties.AccessibleDescription = null;
			this.textException.Properties.AccessibleName = null;
			this.textException.Properties.NullValuePrompt = resources.GetString("textException.Properties.NullValuePrompt");
			this.textException.Properties.ReadOnly = true;
			this.textException.TabStop = false;
			// 
			// ExceptionInternalHandleForm
			// 
			this.AcceptButton = this.buttonClose;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonClose;
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonSaveAs);
			this.Controls.Add(this.textException);
			this.Controls.Add(this.pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = null;
			this.Name = "ExceptionInternalHandleForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
			this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textException.Properties)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
