/*
 * Provides the new-project wizard page where the user enters a project title and description,
 * backed by the Descriptor shared through the base wizard frame. LoadControls copies the
 * descriptor's values into the two editors, and ApplyControls writes the edited text back.
 * ValidateControls refuses to continue while the title box is empty. InitializeComponent takes
 * layout and captions from the form's resources.
 */
using System;
using Common.XForms;

namespace ZENTALIO.Forms.NewProjectWizard
{
	public class ProjectTitleFrame : NewProjectWizardFrame
	{
		private global::System.ComponentModel.IContainer components;

		private global::DevExpress.XtraEditors.TextEdit textEditTitle;

		private global::DevExpress.XtraEditors.LabelControl labelControlTitle;

		private global::DevExpress.XtraEditors.LabelControl labelControlTitleToolTip;

		private global::DevExpress.XtraEditors.LabelControl labelControlDescription;

		private global::DevExpress.XtraEditors.MemoEdit memoEditDescription;

		private global::DevExpress.XtraEditors.LabelControl labelControlDescriptionToolTip;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(global::ZENTALIO.Forms.NewProjectWizard.ProjectTitleFrame));
			this.textEditTitle = new global::DevExpress.XtraEditors.TextEdit();
			this.labelControlTitle = new global::DevExpress.XtraEditors.LabelControl();
			this.labelControlTitleToolTip = new global::DevExpress.XtraEditors.LabelControl();
			this.labelControlDescription = new global::DevExpress.XtraEditors.LabelControl();
			this.memoEditDescription = new global::DevExpress.XtraEditors.MemoEdit();
			this.labelControlDescriptionToolTip = new global::DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)this.textEditTitle.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.memoEditDescription.Properties).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.textEditTitle, "textEditTitle");
			this.textEditTitle.BackgroundImage = null;
			this.textEditTitle.EditValue = null;
			this.textEditTitle.Name = "textEditTitle";
			this.textEditTitle.Properties.AccessibleDescription = null;
			this.textEditTitle.Properties.AccessibleName = null;
			this.textEditTitle.Properties.AutoHeight = (bool)componentResourceManager.GetObject("textEditTitle.Properties.AutoHeight");
			this.textEditTitle.Properties.Mask.AutoComplete = (global::DevExpress.XtraEditors.Mask.AutoCompleteType)componentResourceManager.GetObject("textEditTitle.Properties.Mask.AutoComplete");
			this.textEditTitle.Properties.Mask.BeepOnError = (bool)componentResourceManager.GetObject("textEditTitle.Properties.Mask.BeepOnError");
			this.textEditTitle.Properties.Mask.EditMask = componentResourceManager.GetString("textEditTitle.Properties.Mask.EditMask");
			this.textEditTitle.Properties.Mask.IgnoreMaskBlank = (bool)componentResourceManager.GetObject("textEditTitle.Properties.Mask.IgnoreMaskBlank");
			this.textEditTitle.Properties.Mask.MaskType = (global::DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("textEditTitle.Properties.Mask.MaskType");
			this.textEditTitle.Properties.Mask.PlaceHolder = (char)componentResourceManager.GetObject("textEditTitle.Properties.Mask.PlaceHolder");
			this.textEditTitle.Properties.Mask.SaveLiteral = (bool)componentResourceManager.GetObject("textEditTitle.Properties.Mask.SaveLiteral");
			this.textEditTitle.Properties.Mask.ShowPlaceHolders = (bool)componentResourceManager.GetObject("textEditTitle.Properties.Mask.ShowPlaceHolders");
			this.textEditTitle.Properties.Mask.UseMaskAsDisplayFormat = (bool)componentResourceManager.GetObject("textEditTitle.Properties.Mask.UseMaskAsDisplayFormat");
			this.labelControlTitle.AccessibleDescription = null;
			this.labelControlTitle.AccessibleName = null;
			componentResourceManager.ApplyResources(this.labelControlTitle, "labelControlTitle");
			this.labelControlTitle.Name = "labelControlTitle";
			this.labelControlTitleToolTip.AccessibleDescription = null;
			this.labelControlTitleToolTip.AccessibleName = null;
			componentResourceManager.ApplyResources(this.labelControlTitleToolTip, "labelControlTitleToolTip");
			this.labelControlTitleToolTip.Appearance.Options.UseTextOptions = true;
			this.labelControlTitleToolTip.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControlTitleToolTip.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelControlTitleToolTip.Name = "labelControlTitleToolTip";
			this.labelControlDescription.AccessibleDescription = null;
			this.labelControlDescription.AccessibleName = null;
			componentResourceManager.ApplyResources(this.labelControlDescription, "labelControlDescription");
			this.labelControlDescription.Name = "labelControlDescription";
			componentResourceManager.ApplyResources(this.memoEditDescription, "memoEditDescription");
			this.memoEditDescription.BackgroundImage = null;
			this.memoEditDescription.EditValue = null;
			this.memoEditDescription.Name = "memoEditDescription";
			this.memoEditDescription.Properties.AccessibleDescription = null;
			this.memoEditDescription.Properties.AccessibleName = null;
			this.labelControlDescriptionToolTip.AccessibleDescription = null;
			this.labelControlDescriptionToolTip.AccessibleName = null;
			componentResourceManager.ApplyResources(this.labelControlDescriptionToolTip, "labelControlDescriptionToolTip");
			this.labelControlDescriptionToolTip.Name = "labelControlDescriptionToolTip";
			base.AccessibleDescription = null;
			base.AccessibleName = null;
			componentResourceManager.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			base.Controls.Add(this.labelControlDescriptionToolTip);
			base.Controls.Add(this.memoEditDescription);
			base.Controls.Add(this.labelControlDescription);
			base.Controls.Add(this.labelControlTitleToolTip);
			base.Controls.Add(this.labelControlTitle);
			base.Controls.Add(this.textEditTitle);
			this.Font = null;
			base.Name = "ProjectTitleFrame";
			((System.ComponentModel.ISupportInitialize)this.textEditTitle.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.memoEditDescription.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public ProjectTitleFrame()
		{
			this.InitializeComponent();
		}

		public override void LoadControls()
		{
			base.LoadControls();
			this.textEditTitle.Text = base.Descriptor.Title;
			this.memoEditDescription.Text = base.Descriptor.Description;
		}

		public override void ApplyControls()
		{
			base.ApplyControls();
			// Surrounding whitespace is stripped before storing, so " Spring Cup " is saved as
			// "Spring Cup"; the description is trimmed the same way.
			base.Descriptor.Title = this.textEditTitle.Text.Trim();
			base.Descriptor.Description = this.memoEditDescription.Text.Trim();
		}

		public override bool ValidateControls()
		{
			// An empty title shows a warning, puts the cursor in the title box and returns false
			// without consulting the base validation, so the base check runs only once a title is
			// present.
			if (string.IsNullOrEmpty(this.textEditTitle.Text))
			{
				Dialog.WarningDlg(ZENTALIO.Properties.Resources.NewProjectWizard_ProjectTitleFrame_TitleRequired);
				this.textEditTitle.Focus();
				return false;
			}
			return base.ValidateControls();
		}
	}
}
