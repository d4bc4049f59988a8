/*
 * Runs the licensing scenario in a wizard dialog. The constructor hooks the wizard's frame-change
 * callback, and OnLoad then loads a new LicensingScenario. Each frame change refreshes the header
 * and the Prev, Next and Cancel buttons from the wizard's state. Next advances frames until the
 * finish frame, where it closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZENTALIO.Wizards;
using ZENTALIO.Forms;
using ZENTALIO.Properties;

namespace ZENTALIO.Licensing
{
    public class LicensingWizardForm : BaseDialogForm
    {
        #region Components
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox;
        private DevExpress.XtraEditors.LabelControl labelControlHeader;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNext;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPrev;
        /// <summary>
        /// Holds the licensing frames; its Caption and CanPrev, CanNext, IsRun and IsFinish answers
        /// drive the header and buttons in performFrameChange.
        /// </summary>
        private ZENTALIO.Wizards.WizardConrtol wizardConrtol;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonHelp;
        #endregion Components

        #region LicensingWizardForm
        public LicensingWizardForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // The callback is attached here, before OnLoad initializes the wizard, so frame
                // changes raised while the scenario loads already reach performFrameChange.
                initialize();
            }
        }
        #endregion LicensingWizardForm

        #region initialize
        private void initialize()
        {
            wizardConrtol.FrameChanged = delegate(object sender, EventArgs e) 
            {
                performFrameChange(); 
            };
        }
        #endregion initialize

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                wizardConrtol.Initialize(new LicensingScenario());
            }
        }
        #endregion OnLoad

        #region performFrameChange
        private void performFrameChange()
        {
            labelControlHeader.Text = wizardConrtol.Caption;
            simpleButtonPrev.Enabled = wizardConrtol.CanPrev();
            simpleButtonNext.Enabled = wizardConrtol.CanNext();
            // Run is checked first, so a frame reporting Run gets the Run label whatever IsFinish
            // says, and Cancel keeps the visibility the previous frame left.
            if (wizardConrtol.IsRun())
            {
                simpleButtonNext.Text = Resources.Wizard_Run;
            }
            else
            {
                simpleButtonNext.Text = Resources.Wizard_Next;
                // On the finish frame Cancel is hidden, because Next, relabelled Finish, closes
                // the dialog; any other frame shows Cancel again.
                if (wizardConrtol.IsFinish())
                {
                    simpleButtonNext.Text = Resources.Wizard_Finish;
                    simpleButtonCancel.Visible = false;
                }
                else
                {
                    simpleButtonNext.Text = Resources.Wizard_Next;
                    simpleButtonCancel.Visible = true;
                }
            }
        }
        #endregion performFrameChange

        #region Кнопки
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void simpleButtonPrev_Click(object sender, EventArgs e)
        {
            wizardConrtol.Prev();
        }

        private void simpleButtonNext_Click(object sender, EventArgs e)
        {
            // Next only advances while the wizard is not on its finish frame; there the same
            // button closes the form.
            if (!wizardConrtol.IsFinish())
            {
                wizardConrtol.Next();
            }
            else
            {
                Close();
            }
        }
        #endregion Кнопки

        #region GetHelpKeyword
        public override string GetHelpKeyword()
        {
            return "other_registration";
        }
        #endregion GetHelpKeyword

        #region simpleButtonHelp_Click
        private void simpleButtonHelp_Click(object sender, EventArgs e)
        {
            Help();
        }
        #endregion simpleButtonHelp_Click

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// Creates the controls, applies their localizable properties from the form's resources and
        /// wires the Click handlers; AcceptButton and CancelButton map Enter to Next and Escape to
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicensingWizardForm));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.labelControlHeader = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonNext = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPrev = new DevExpress.XtraEditors.SimpleButton();
            this.wizardConrtol = new ZENTALIO.Wizards.WizardConrtol();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.AccessibleDescription = null;
            this.pictureBox.AccessibleName = null;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.defaultToolTipController.SetAllowHtmlText(this.pictureBox, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pictureBox.AllowHtmlText"))));
            this.pictureBox.BackgroundImage = null;
            this.pictureBox.Font = null;
            this.pictureBox.Image = global::ZENTALIO.Properties.Resources.wizard;
            this.pictureBox.ImageLocation = null;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.defaultToolTipController.SetTitle(this.pictureBox, resources.GetString("pictureBox.Title"));
            this.defaultToolTipController.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
            this.defaultToolTipController.SetToolTipIconType(this.pictureBox, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureBox.ToolTipIconType"))));
            // 
            // labelControlHeader
            // 
            this.labelControlHeader.AccessibleDescription = null;
            this.labelControlHeader.AccessibleName = null;
            resources.ApplyResources(this.labelControlHeader, "labelControlHeader");
            this.labelControlHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlHeader.Appearance.Options.UseFont = true;
            this.labelControlHeader.Name = "labelControlHeader";
            // 
            // simpleButtonNext
            // 
            this.simpleButtonNext.AccessibleDescription = null;
            this.simpleButtonNext.AccessibleName = null;
            resources.ApplyResources(this.simpleButtonNext, "simpleButtonNext");
            this.simpleButtonNext.BackgroundImage = null;
            this.simpleButtonNext.Name = "simpleButtonNext";
            this.simpleButtonNext.Click += new System.EventHandler(this.simpleButtonNext_Click);
            // 
            // simpleButtonPrev
            // 
            this.simpleButtonPrev.AccessibleDescription = null;
            this.simpleButtonPrev.AccessibleName = null;
            resources.ApplyResources(this.simpleButtonPrev, "simpleButtonPrev");
            this.simpleButtonPrev.BackgroundImage = null;
            this.simpleButtonPrev.Name = "simpleButtonPrev";
            this.simpleButtonPrev.Click += new System.EventHandler(this.simpleButtonPrev_Click);
            // 
            // wizardConrtol
            // 
            this.wizardConrtol.AccessibleDescription = null;
            this.wizardConrtol.AccessibleName = null;
            resources.ApplyResources(this.wizardConrtol, "wizardConrtol");
            this.defaultToolTipController.SetAllowHtmlText(this.wizardConrtol, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("wizardConrtol.AllowHtmlText"))));
            this.wizardConrtol.BackgroundImage = null;
            this.wizardConrtol.Font = null;
            this.wizardConrtol.Name = "wizardConrtol";
            this.defaultToolTipController.SetTitle(this.wizardConrtol, resources.GetString("wizardConrtol.Title"));
            this.defaultToolTipController.SetToolTip(this.wizardConrtol, resources.GetString("wizardConrtol.ToolTip"));
            this.defaultToolTipController.SetToolTipIconType(this.wizardConrtol, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("wizardConrtol.ToolTipIconType"))));
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.AccessibleDescription = null;
            this.simpleButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.BackgroundImage = null;
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonHelp
            // 
            this.simpleButtonHelp.AccessibleDescription = null;
            this.simpleButtonHelp.AccessibleName = null;
            resources.ApplyResources(this.simpleButtonHelp, "simpleButtonHelp");
            this.simpleButtonHelp.BackgroundImage = null;
            this.simpleButtonHelp.Name = "simpleButtonHelp";
            this.simpleButtonHelp.Click += new System.EventHandler(this.simpleButtonHelp_Click);
            // 
            // LicensingWizardForm
            // 
            this.AcceptButton = this.simpleButtonNext;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.defaultToolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.simpleButtonHelp);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.wizardConrtol);
            this.Controls.Add(this.simpleButtonPrev);
            this.Controls.Add(this.simpleButtonNext);
            this.Controls.Add(this.labelControlHeader);
            this.Controls.Add(this.pictureBox);
            this.Icon = null;
            this.Name = "LicensingWizardForm";
            this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
            this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
    }
}
