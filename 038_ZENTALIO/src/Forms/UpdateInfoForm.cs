/*
 * Dialog that shows the latest available update version, its declared size and download URL, and
 * lets the user switch automatic update checks on or off. The UpdateInfo property runs an update
 * check lazily when no info has been assigned. LoadControls fills the controls from that info.
 * Closing the form writes the checkbox state back to the application settings.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ZENTALIO.Properties;

namespace ZENTALIO.Forms
{
	public class UpdateInfoForm : BaseDialogForm
	{
		private UpdateInfo updateInfo = null;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCheck;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.MemoEdit memoEditUpdateInfo;
		private System.Windows.Forms.PictureBox pictureBoxLicenseFailure;
		private DevExpress.XtraEditors.TextEdit textEditUrl;
		private DevExpress.XtraEditors.CheckEdit checkEditAutoCheckUpdates;

		public UpdateInfoForm()
		{
			InitializeComponent();
			memoEditUpdateInfo.BorderStyle = BorderStyles.NoBorder;
		}

		/// <summary>
		/// Assigning an UpdateInfo before the form loads skips the check. Otherwise the getter
		/// creates one and calls CheckForUpdates on the first read while the field is null, then
		/// reuses that result for every later read.
		/// </summary>
		public UpdateInfo UpdateInfo
		{
			get
			{
				if (updateInfo == null)
				{
					updateInfo = new UpdateInfo();
					updateInfo.CheckForUpdates();
				}
				return updateInfo;
			}
			set
			{
				updateInfo = value;
			}
		}

		#region Overridden methods
		protected override void LoadControls()
		{
			Text += " " + UpdateInfo.LatestVersion;
			memoEditUpdateInfo.Text = string.Format(Resources.UpdateInfo_UpdatesAvailableFmt, UpdateInfo.LatestVersion, UpdateInfo.DeclaredSize);
			textEditUrl.Text = UpdateInfo.UpdateUrl;
			checkEditAutoCheckUpdates.Checked = Engine.Application.Settings.AutoCheckUpdates;
		}

		/// <summary>
		/// The setting is saved on every close, whichever button or route closed the dialog.
		/// </summary>
		protected override void OnClosed(System.EventArgs e)
		{
			Engine.Application.Settings.AutoCheckUpdates = checkEditAutoCheckUpdates.Checked;
			base.OnClosed (e);
		}
		#endregion

		#region EventHandlers

		private void simpleButtonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateInfoForm));
			this.simpleButtonCheck = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.memoEditUpdateInfo = new DevExpress.XtraEditors.MemoEdit();
			this.pictureBoxLicenseFailure = new System.Windows.Forms.PictureBox();
			this.textEditUrl = new DevExpress.XtraEditors.TextEdit();
			this.checkEditAutoCheckUpdates = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditUpdateInfo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenseFailure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditUrl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAutoCheckUpdates.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonCheck
			// 
			this.simpleButtonCheck.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.simpleButtonCheck, "simpleButtonCheck");
			this.simpleButtonCheck.Name = "simpleButtonCheck";
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			// 
			// memoEditUpdateInfo
			// 
			resources.ApplyResources(this.memoEditUpdateInfo, "memoEditUpdateInfo");
			this.memoEditUpdateInfo.Name = "memoEditUpdateInfo";
			this.memoEditUpdateInfo.Properties.ReadOnly = true;
			this.memoEditUpdateInfo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEditUpdateInfo.TabStop = false;
			// 
			// pictureBoxLicenseFailure
			// 
			this.pictureBoxLicenseFailure.Image = ((System.Drawing.Image)(Resources.get_latest));
			resources.ApplyResources(this.pictureBoxLicenseFailure, "pictureBoxLicenseFailure");
			this.pictureBoxLicenseFailure.Name = "pictureBoxLicenseFailure";
			this.pictureBoxLicenseFailure.TabStop = false;
			// 
			// textEditUrl
			// 
			resources.ApplyResources(this.textEditUrl, "textEditUrl");
			this.textEditUrl.Name = "textEditUrl";
			this.textEditUrl.Properties.ReadOnly = true;
			// 
			// checkEditAutoCheckUpdates
			// 
			resources.ApplyResources(this.checkEditAutoCheckUpdates, "checkEditAutoCheckUpdates");
			this.checkEditAutoCheckUpdates.Name = "checkEditAutoCheckUpdates";
			this.checkEditAutoCheckUpdates.Properties.Caption = resources.GetString("checkEditAutoCheckUpdates.Properties.Caption");
			// 
			// UpdateInfoForm
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButtonClose;
			this.Controls.Add(this.checkEditAutoCheckUpdates);
			this.Controls.Add(this.textEditUrl);
			this.Controls.Add(this.memoEditUpdateInfo);
			this.Controls.Add(this.pictureBoxLicenseFailure);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.simpleButtonCheck);
			this.Name = "UpdateInfoForm";
			this.ShowIcon = false;
			((System.ComponentModel.ISupportInitialize)(this.memoEditUpdateInfo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLicenseFailure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditUrl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAutoCheckUpdates.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
