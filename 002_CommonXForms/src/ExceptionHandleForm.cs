/*
 * Shows an exception in a modal dialog. Execute stores the exception and opens the form, and
 * LoadControls builds a report into the shared sb field: message, stack trace, application title
 * and version, system info and the current time. That text fills the read-only memo, and Save As
 * writes the same text to a file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Common.XForms.Properties;

namespace Common.XForms
{
	public class ExceptionHandleForm : CustomDialogForm
	{
		/// <summary>
		/// Tries the specified exception object and proceeds error
		/// </summary>
		/// <param name="e">The exception.</param>
		/// <returns>Window result</returns>
		public DialogResult Execute(Exception e)
		{
			// Set before the form is shown because LoadControls reads its Message and StackTrace.
			this.exception = e;
			return this.ShowDialog();
		}

		/// <summary>
		/// When left null, LoadControls uses the parameterless AssemblyInfoHelper constructor
		/// instead.
		/// </summary>
		public Assembly ExecutingAssembly
		{
			get
			{
				return this.executingAssembly;
			}
			set
			{
				this.executingAssembly = value;
			}
		}

		/// <summary>
		/// Set in LoadControls and reused by buttonSaveAs_Click for the file name, so saving relies
		/// on the controls having loaded.
		/// </summary>
		private AssemblyInfoHelper assemblyInfo;

		protected override void LoadControls()
		{
			base.LoadControls();

			if (this.ExecutingAssembly != null)
				assemblyInfo = new AssemblyInfoHelper(this.ExecutingAssembly);
			else
				assemblyInfo = new AssemblyInfoHelper();

			// sb is a field, so the text saved later by buttonSaveAs_Click matches what the memo
			// shows.
			StringBuilderEx sb = this.sb;
			sb.AppendLine("Exception: {0}", this.exception.Message);
			sb.AppendLine();
			sb.AppendLine("StackTrace:");
			sb.AppendLine(this.exception.StackTrace);
			sb.AppendLine();
			sb.AppendLine("Application: {0} ({1})", assemblyInfo.Title, assemblyInfo.Version);
			Common.Utils.AppendSystemInfo(sb);
			sb.AppendLine("Now: {0:dd-MM-yy HH-mm-ss}", DateTime.Now);
			this.textException.Text = this.sb.ToString();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			this.Help();
		}

		private void buttonSaveAs_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Title = Properties.Resources.ExceptionHandleForm_SaveDlg_Title;
			dlg.Filter = Properties.Resources.ExceptionHandleForm_SaveDlg_Filter;
			// The time format uses hyphens instead of colons so the name stays a legal file name.
			dlg.FileName = string.Format("Exception {0} {1:dd-MM-yy HH-mm-ss}", assemblyInfo.Title, DateTime.Now);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// File.Create replaces an existing file, and the finally block closes the writer
				// even if the write throws.
				StreamWriter f = new StreamWriter(File.Create(dlg.FileName));
				try
				{
					f.WriteLine(this.sb.ToString());
				}
				finally
				{
					f.Close();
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

		/// <summary>
		/// Enter gives Abort and Esc gives Ignore. Save As and Help set no DialogResult, so the
		/// dialog stays open.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionHandleForm));
			this.buttonSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.buttonAbort = new DevExpress.XtraEditors.SimpleButton();
			this.buttonIgnore = new DevExpress.XtraEditors.SimpleButton();
			this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.labelException = new DevExpress.XtraEditors.LabelControl();
			this.textException = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize) ( this.pictureBox )).BeginInit();
			((System.ComponentModel.ISupportInitialize) ( this.textException.Properties )).BeginInit();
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
			// buttonAbort
			// 
			this.buttonAbort.AccessibleDescription = null;
			this.buttonAbort.AccessibleName = null;
			resources.ApplyResources(this.buttonAbort, "buttonAbort");
			this.buttonAbort.BackgroundImage = null;
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.ToolTipController = this.defaultToolTipController;
			// 
			// buttonIgnore
			// 
			this.buttonIgnore.AccessibleDescription = null;
			this.buttonIgnore.AccessibleName = null;
			resources.ApplyResources(this.buttonIgnore, "buttonIgnore");
			this.buttonIgnore.BackgroundImage = null;
			this.buttonIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.buttonIgnore.Name = "buttonIgnore";
			this.buttonIgnore.ToolTipController = this.defaultToolTipController;
			// 
			// buttonHelp
			// 
			this.buttonHelp.AccessibleDescription = null;
			this.buttonHelp.AccessibleName = null;
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.BackgroundImage = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.ToolTipController = this.defaultToolTipController;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.AccessibleDescription = null;
			this.pictureBox.AccessibleName = null;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BackgroundImage = null;
			this.pictureBox.Font = null;
			this.pictureBox.Image = global::Common.XForms.Properties.Resources.warning_32;
			this.pictureBox.ImageLocation = null;
			this.pictureBox.Name = "pictureBox";
			this.defaultToolTipController.SetSuperTip(this.pictureBox, null);
			this.pictureBox.TabStop = false;
			this.defaultToolTipController.SetTitle(this.pictureBox, resources.GetString("pictureBox.Title"));
			this.defaultToolTipController.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this.pictureBox, ((DevExpress.Utils.ToolTipIconType) ( resources.GetObject("pictureBox.ToolTipIconType") )));
			// 
			// labelException
			// 
			this.labelException.AccessibleDescription = null;
			this.labelException.AccessibleName = null;
			resources.ApplyResources(this.labelException, "labelException");
			this.labelException.Appearance.Options.UseTextOptions = true;
			this.labelException.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelException.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelException.AutoEllipsis = true;
			this.labelException.Name = "labelException";
			// 
			// textException
			// 
			resources.ApplyResources(this.textException, "textException");
			this.textException.BackgroundImage = null;
			this.textException.EditValue = null;
			this.textException.Name = "textException";
			this.textException.Properties.AccessibleDescription = null;
			this.textException.Properties.AccessibleName = null;
			this.textException.Properties.ReadOnly = true;
			this.textException.TabStop = false;		
			// 
			// ExceptionHandleForm
			// 
			this.AcceptButton = this.buttonAbort;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.buttonIgnore;
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonIgnore);
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.buttonSaveAs);
			this.Controls.Add(this.textException);
			this.Controls.Add(this.labelException);
			this.Controls.Add(this.pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = null;
			this.Name = "ExceptionHandleForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.defaultToolTipController.SetSuperTip(this, null);
			this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
			this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType) ( resources.GetObject("$this.ToolTipIconType") )));
			((System.ComponentModel.ISupportInitialize) ( this.pictureBox )).EndInit();
			((System.ComponentModel.ISupportInitialize) ( this.textException.Properties )).EndInit();
			this.ResumeLayout(false);

		}

		private Exception exception;
		private StringBuilderEx sb = new StringBuilderEx();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox;
		private DevExpress.XtraEditors.LabelControl labelException;
		private DevExpress.XtraEditors.MemoEdit textException;
		private DevExpress.XtraEditors.SimpleButton buttonSaveAs;
		private DevExpress.XtraEditors.SimpleButton buttonAbort;
		private DevExpress.XtraEditors.SimpleButton buttonIgnore;
		private DevExpress.XtraEditors.SimpleButton buttonHelp;
		private Assembly executingAssembly;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExceptionHandleForm"/> class.
		/// </summary>
		public ExceptionHandleForm()
		{
			InitializeComponent();
		}
	}
}
