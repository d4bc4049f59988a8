/*
 * A wizard page that shows and edits the project file name and target folder stored on the shared
 * Descriptor. LoadControls copies the Descriptor's values into the two editors. ValidateControls
 * checks what the user typed, and ApplyControls writes the trimmed text back. The button on the
 * location editor opens a folder picker that fills in the path.
 */
using System;
using System.ComponentModel;
using Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZENTALIO.Properties;
using System.Windows.Forms;

namespace ZENTALIO.Forms.NewProjectWizard
{
    /// <summary>
    /// 新建工程对话框 工程名称框架
    /// </summary>
    public class ProjectLocationFrame : NewProjectWizardFrame
    {
        private IContainer components;
        private LabelControl labelControlProjectFileNameToolTip;
        private LabelControl labelControlProjectFileName;
        private TextEdit textEditProjectFileName;
        private ButtonEdit buttonEditLocation;
        private LabelControl labelLocation;
        private LabelControl labelControlLocation;
        private LabelControl labelControlLocationToolTip;

        public ProjectLocationFrame()
        {
            InitializeComponent();
        }

        public override void LoadControls()
        {
            base.LoadControls();
            textEditProjectFileName.Text = Descriptor.ProjectFileName;
            buttonEditLocation.Text = Descriptor.Location;
        }

        public override void ApplyControls()
        {
            base.ApplyControls();
            // Surrounding whitespace is trimmed so stray spaces typed or pasted do not reach the
            // stored name or path.
            Descriptor.ProjectFileName = textEditProjectFileName.Text.Trim();
            Descriptor.Location = buttonEditLocation.Text.Trim();
        }

        public override bool ValidateControls()
        {
            // Checks run in this order: name empty, location empty, then name characters. The
            // first failure warns, moves focus to that editor and returns, so only one message
            // appears per attempt.
            if (string.IsNullOrEmpty(textEditProjectFileName.Text))
            {
                Dialog.WarningDlg(Resources.NewProjectWizard_ProjectLocationFrame_FolderNameRequired);
                textEditProjectFileName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(buttonEditLocation.Text))
            {
                Dialog.WarningDlg(Resources.NewProjectWizard_ProjectLocationFrame_LocationRequired);
                buttonEditLocation.Focus();
                return false;
            }
            // Only the file name is checked for invalid characters. The location is only checked
            // for being empty.
            if (Utils.IsFileNameContainInvalidChars(textEditProjectFileName.Text))
            {
                Dialog.WarningDlg(Utils.GetFileNameDiagnose(textEditProjectFileName.Text));
                textEditProjectFileName.Focus();
                return false;
            }
            // The base checks run only after all three local checks pass.
            return base.ValidateControls();
        }

        private void buttonEditLocation_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog;
            folderBrowserDialog = new FolderBrowserDialog();
            // Rooting the browser at MyComputer lets the user choose any drive.
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserDialog.Description = Resources.NewProjectForm_SelectLocation;
            // Cancelling leaves the current location text unchanged.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                buttonEditLocation.Text = folderBrowserDialog.SelectedPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and layout come from the resource file through ApplyResources. Editor properties
        /// sit inside BeginInit/EndInit and layout is suspended, so the settings take effect
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (ProjectLocationFrame));
            this.labelControlProjectFileNameToolTip = new DevExpress.XtraEditors.LabelControl();
            this.labelControlProjectFileName = new DevExpress.XtraEditors.LabelControl();
            this.textEditProjectFileName = new DevExpress.XtraEditors.TextEdit();
            this.buttonEditLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.labelLocation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLocation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLocationToolTip = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProjectFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditLocation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlProjectFileNameToolTip
            // 
            resources.ApplyResources(this.labelControlProjectFileNameToolTip, "labelControlProjectFileNameToolTip");
            this.labelControlProjectFileNameToolTip.Appearance.Options.UseTextOptions = true;
            this.labelControlProjectFileNameToolTip.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlProjectFileNameToolTip.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlProjectFileNameToolTip.Name = "labelControlProjectFileNameToolTip";
            // 
            // labelControlProjectFileName
            // 
            resources.ApplyResources(this.labelControlProjectFileName, "labelControlProjectFileName");
            this.labelControlProjectFileName.Name = "labelControlProjectFileName";
            // 
            // textEditProjectFileName
            // 
            resources.ApplyResources(this.textEditProjectFileName, "textEditProjectFileName");
            this.textEditProjectFileName.Name = "textEditProjectFileName";
            // 
            // buttonEditLocation
            // 
            resources.ApplyResources(this.buttonEditLocation, "buttonEditLocation");
            this.buttonEditLocation.Name = "buttonEditLocation";
            this.buttonEditLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.buttonEditLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditLocation_ButtonClick);
            // 
            // labelLocation
            // 
            resources.ApplyResources(this.labelLocation, "labelLocation");
            this.labelLocation.Name = "labelLocation";
            // 
            // labelControlLocation
            // 
            resources.ApplyResources(this.labelControlLocation, "labelControlLocation");
            this.labelControlLocation.Name = "labelControlLocation";
            // 
            // labelControlLocationToolTip
            // 
            resources.ApplyResources(this.labelControlLocationToolTip, "labelControlLocationToolTip");
            this.labelControlLocationToolTip.Appearance.Options.UseTextOptions = true;
            this.labelControlLocationToolTip.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlLocationToolTip.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlLocationToolTip.Name = "labelControlLocationToolTip";
            // 
            // ProjectLocationFrame
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelControlLocationToolTip);
            this.Controls.Add(this.labelControlLocation);
            this.Controls.Add(this.buttonEditLocation);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.labelControlProjectFileNameToolTip);
            this.Controls.Add(this.labelControlProjectFileName);
            this.Controls.Add(this.textEditProjectFileName);
            this.Name = "ProjectLocationFrame";
            ((System.ComponentModel.ISupportInitialize)(this.textEditProjectFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditLocation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
