/*
 * Shows a modal dialog that displays one assembly item: its name, assembly name and description in
 * read-only editors, plus a clickable URL when the item has one. Callers use ShowAssemblyInfo,
 * which ignores a null item, sets the item on a new form and then shows the form modally.
 * LoadControls copies the item's fields into the controls, so AssemblyItem must be set before it
 * runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using ZENTALIO.Forms;

namespace ZENTALIO.Repository {
	public class RepositoryAssemblyInfoForm : BaseDialogForm {
		IContainer components = null;
		System.Windows.Forms.PictureBox pictureBox;
		DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		DevExpress.XtraEditors.LabelControl labelControlName;
		DevExpress.XtraEditors.TextEdit textEditName;
		DevExpress.XtraEditors.TextEdit textEditAssemblyName;
		DevExpress.XtraEditors.LabelControl labelControlAssemblyName;
		DevExpress.XtraEditors.LabelControl labelControlDescription;
		DevExpress.XtraEditors.MemoEdit memoEditDescription;
		System.Windows.Forms.LinkLabel linkLabelUrl;
		IAssemblyItem assemblyItem;
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepositoryAssemblyInfoForm));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlName = new DevExpress.XtraEditors.LabelControl();
			this.textEditName = new DevExpress.XtraEditors.TextEdit();
			this.textEditAssemblyName = new DevExpress.XtraEditors.TextEdit();
			this.labelControlAssemblyName = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
			this.memoEditDescription = new DevExpress.XtraEditors.MemoEdit();
			this.linkLabelUrl = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditAssemblyName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditDescription.Properties)).BeginInit();
			this.SuspendLayout();
			// pictureBox
			this.pictureBox.AccessibleDescription = null;
			this.pictureBox.AccessibleName = null;
			defaultToolTipController.SetAllowHtmlText(this.pictureBox, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pictureBox.AllowHtmlText"))));
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BackgroundImage = null;
			this.pictureBox.Font = null;
			this.pictureBox.Image = global::ZENTALIO.Properties.Resources.modules_32;
			this.pictureBox.ImageLocation = null;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			defaultToolTipController.SetTitle(this.pictureBox, resources.GetString("pictureBox.Title"));
			defaultToolTipController.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
			defaultToolTipController.SetToolTipIconType(this.pictureBox, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureBox.ToolTipIconType"))));
			// simpleButtonClose
			this.simpleButtonClose.AccessibleDescription = null;
			this.simpleButtonClose.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
			this.simpleButtonClose.BackgroundImage = null;
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			// labelControlName
			this.labelControlName.AccessibleDescription = null;
			this.labelControlName.AccessibleName = null;
			resources.ApplyResources(this.labelControlName, "labelControlName");
			this.labelControlName.Name = "labelControlName";
			// textEditName
			resources.ApplyResources(this.textEditName, "textEditName");
			this.textEditName.BackgroundImage = null;
			this.textEditName.EditValue = null;
			this.textEditName.Name = "textEditName";
			this.textEditName.Properties.AccessibleDescription = null;
			this.textEditName.Properties.AccessibleName = null;
			this.textEditName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditName.Properties.AutoHeight")));
			this.textEditName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditName.Properties.Mask.AutoComplete")));
			this.textEditName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditName.Properties.Mask.BeepOnError")));
			this.textEditName.Properties.Mask.EditMask = resources.GetString("textEditName.Properties.Mask.EditMask");
			this.textEditName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditName.Properties.Mask.IgnoreMaskBlank")));
			this.textEditName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditName.Properties.Mask.MaskType")));
			this.textEditName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditName.Properties.Mask.PlaceHolder")));
			this.textEditName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditName.Properties.Mask.SaveLiteral")));
			this.textEditName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditName.Properties.Mask.ShowPlaceHolders")));
			this.textEditName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditName.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEditName.Properties.NullValuePrompt = resources.GetString("textEditName.Properties.NullValuePrompt");
			this.textEditName.Properties.ReadOnly = true;
			this.textEditName.TabStop = false;
			// textEditAssemblyName
			resources.ApplyResources(this.textEditAssemblyName, "textEditAssemblyName");
			this.textEditAssemblyName.BackgroundImage = null;
			this.textEditAssemblyName.EditValue = null;
			this.textEditAssemblyName.Name = "textEditAssemblyName";
			this.textEditAssemblyName.Properties.AccessibleDescription = null;
			this.textEditAssemblyName.Properties.AccessibleName = null;
			this.textEditAssemblyName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditAssemblyName.Properties.AutoHeight")));
			this.textEditAssemblyName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditAssemblyName.Properties.Mask.AutoComplete")));
			this.textEditAssemblyName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditAssemblyName.Properties.Mask.BeepOnError")));
			this.textEditAssemblyName.Properties.Mask.EditMask = resources.GetString("textEditAssemblyName.Properties.Mask.EditMask");
			this.textEditAssemblyName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditAssemblyName.Properties.Mask.IgnoreMaskBlank")));
			this.textEditAssemblyName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditAssemblyName.Properties.Mask.MaskType")));
			this.textEditAssemblyName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditAssemblyName.Properties.Mask.PlaceHolder")));
			this.textEditAssemblyName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditAssemblyName.Properties.Mask.SaveLiteral")));
			this.textEditAssemblyName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditAssemblyName.Properties.Mask.ShowPlaceHolders")));
			this.textEditAssemblyName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditAssemblyName.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEditAssemblyName.Properties.NullValuePrompt = resources.GetString("textEditAssemblyName.Properties.NullValuePrompt");
			this.textEditAssemblyName.Properties.ReadOnly = true;
			this.textEditAssemblyName.TabStop = false;
			// labelControlAssemblyName
			this.labelControlAssemblyName.AccessibleDescription = null;
			this.labelControlAssemblyName.AccessibleName = null;
			resources.ApplyResources(this.labelControlAssemblyName, "labelControlAssemblyName");
			this.labelControlAssemblyName.Name = "labelControlAssemblyName";
			// labelControlDescription
			this.labelControlDescription.AccessibleDescription = null;
			this.labelControlDescription.AccessibleName = null;
			resources.ApplyResources(this.labelControlDescription, "labelControlDescription");
			this.labelControlDescription.Name = "labelControlDescription";
			// memoEditDescription
			resources.ApplyResources(this.memoEditDescription, "memoEditDescription");
			this.memoEditDescription.BackgroundImage = null;
			this.memoEditDescription.EditValue = null;
			this.memoEditDescription.Name = "memoEditDescription";
			this.memoEditDescription.Properties.AccessibleDescription = null;
			this.memoEditDescription.Properties.AccessibleName = null;
			this.memoEditDescription.Properties.NullValuePrompt = resources.GetString("memoEditDescription.Properties.NullValuePrompt");
			this.memoEditDescription.Properties.ReadOnly = true;
			this.memoEditDescription.TabStop = false;
			// linkLabelUrl
			this.linkLabelUrl.AccessibleDescription = null;
			this.linkLabelUrl.AccessibleName = null;
			defaultToolTipController.SetAllowHtmlText(this.linkLabelUrl, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("linkLabelUrl.AllowHtmlText"))));
			resources.ApplyResources(this.linkLabelUrl, "linkLabelUrl");
			this.linkLabelUrl.Font = null;
			this.linkLabelUrl.Name = "linkLabelUrl";
			this.linkLabelUrl.TabStop = true;
			defaultToolTipController.SetTitle(this.linkLabelUrl, resources.GetString("linkLabelUrl.Title"));
			defaultToolTipController.SetToolTip(this.linkLabelUrl, resources.GetString("linkLabelUrl.ToolTip"));
			defaultToolTipController.SetToolTipIconType(this.linkLabelUrl, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("linkLabelUrl.ToolTipIconType"))));
			this.linkLabelUrl.Click += new System.EventHandler(this.linkLabelUrl_Click);
			// RepositoryAssemblyInfoForm
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			defaultToolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButtonClose;
			this.Controls.Add(this.linkLabelUrl);
			this.Controls.Add(this.memoEditDescription);
			this.Controls.Add(this.labelControlDescription);
			this.Controls.Add(this.textEditAssemblyName);
			this.Controls.Add(this.labelControlAssemblyName);
			this.Controls.Add(this.textEditName);
			this.Controls.Add(this.labelControlName);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.pictureBox);
			this.Icon = null;
			this.Name = "RepositoryAssemblyInfoForm";
			defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
			defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditAssemblyName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditDescription.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		public RepositoryAssemblyInfoForm() {
			InitializeComponent();
		}
		/// <summary>
		/// A null item returns without creating a form; otherwise ShowDialog blocks until the
		/// dialog closes.
		/// </summary>
		public static void ShowAssemblyInfo(IAssemblyItem assemblyItem) {
			if(assemblyItem != null) {
				RepositoryAssemblyInfoForm assemblyForm = new RepositoryAssemblyInfoForm();
				assemblyForm.AssemblyItem = assemblyItem;
				assemblyForm.ShowDialog();
			}
		}
		public IAssemblyItem AssemblyItem { 
			get {return this.assemblyItem;}
			set { this.assemblyItem = value; }
		}
		/// <summary>
		/// The button is also the form's CancelButton, so Escape closes the dialog the same way.
		/// </summary>
		private void simpleButtonClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}
		/// <summary>
		/// Reads AssemblyItem with no null check. A null or empty Url hides the link label, so the
		/// click handler below opens only a non-empty Url.
		/// </summary>
		protected override void LoadControls() {
			textEditName.Text = AssemblyItem.Name;
			textEditAssemblyName.Text = AssemblyItem.AssemblyName;
			memoEditDescription.Text = AssemblyItem.Description;
			if(!String.IsNullOrEmpty(AssemblyItem.Url)) {
				linkLabelUrl.Text = AssemblyItem.Url;
				linkLabelUrl.Visible = true;
			}
			else 
				linkLabelUrl.Visible = false;
		}
		private void linkLabelUrl_Click(object sender, EventArgs e) {
			System.Diagnostics.Process.Start(AssemblyItem.Url);
		}
	}
}
