/*
 * Hosts the new project wizard as a modal dialog: OnLoad builds the scenario from Descriptor, each
 * page change refreshes the header and buttons, and Next either moves on or, on the last page,
 * validates and applies the visible frames before closing with OK. Descriptor must be set before
 * the form loads, since the scenario is created only then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENTALIO.Core.Storage;
using ZENTALIO.Properties;
using ZENTALIO.Wizards;

namespace ZENTALIO.Forms.NewProjectWizard
{
    /// <summary>
    /// Walks the new project's pages over one descriptor; Finish checks and applies the last page
    /// and closes with OK.
    /// </summary>
    public class NewProjectWizardForm : BaseDialogForm
    {
        private readonly DevExpress.XtraEditors.LabelControl labelControlHeader = new DevExpress.XtraEditors.LabelControl();
        private readonly WizardConrtol wizardConrtol = new WizardConrtol();
        private readonly DevExpress.XtraEditors.SimpleButton simpleButtonPrev = new DevExpress.XtraEditors.SimpleButton();
        private readonly DevExpress.XtraEditors.SimpleButton simpleButtonNext = new DevExpress.XtraEditors.SimpleButton();
        private readonly DevExpress.XtraEditors.SimpleButton simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        private ProjectDescriptor descriptor;

        public NewProjectWizardForm()
        {
            Text = Resources.NewProjectWizard_Caption;
            ClientSize = new Size(520, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            labelControlHeader.Location = new Point(12, 12);
            labelControlHeader.AutoSize = true;
            labelControlHeader.Font = new Font(Font, FontStyle.Bold);
            wizardConrtol.Location = new Point(12, 40);
            wizardConrtol.Size = new Size(496, 310);
            simpleButtonPrev.Name = "simpleButtonPrev";
            simpleButtonNext.Name = "simpleButtonNext";
            simpleButtonCancel.Name = "simpleButtonCancel";
            labelControlHeader.Name = "labelControlHeader";
            simpleButtonPrev.Text = "< Back";
            simpleButtonPrev.Location = new Point(262, 362);
            simpleButtonNext.Location = new Point(343, 362);
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.Location = new Point(433, 362);
            // Cancel closes the dialog with Cancel without applying any frame; CancelButton lets
            // the Escape key do the same.
            simpleButtonCancel.DialogResult = DialogResult.Cancel;
            simpleButtonPrev.Click += delegate { wizardConrtol.Prev(); };
            simpleButtonNext.Click += delegate { next(); };
            CancelButton = simpleButtonCancel;
            Controls.AddRange(new Control[] { labelControlHeader, wizardConrtol, simpleButtonPrev, simpleButtonNext, simpleButtonCancel });
            // Assigned, not added, so this replaces any earlier handler on the control.
            wizardConrtol.FrameChanged = delegate { performFrameChange(); };
        }

        public ProjectDescriptor Descriptor
        {
            get { return descriptor; }
            set { descriptor = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            wizardConrtol.Initialize(new NewProjectScenario(Descriptor));
        }

        private void performFrameChange()
        {
            labelControlHeader.Text = wizardConrtol.Caption;
            simpleButtonPrev.Enabled = wizardConrtol.CanPrev();
            simpleButtonNext.Enabled = wizardConrtol.CanNext();
            // The Next button's caption is set only here, switching to Finish on the last page.
            simpleButtonNext.Text = wizardConrtol.IsFinish() ? Resources.Wizard_Finish : Resources.Wizard_Next;
        }

        private void next()
        {
            // Before the last page the control just moves on; this form checks and applies no
            // frame on that path.
            if (!wizardConrtol.IsFinish())
            {
                wizardConrtol.Next();
                return;
            }
            foreach (Control control in wizardConrtol.Controls)
            {
                IWizardFrame frame = control as IWizardFrame;
                // Only visible frames are checked, so pages hidden at this point are neither
                // validated nor applied here.
                if (frame != null && control.Visible)
                {
                    // The first frame that fails stops the loop with DialogResult untouched, so
                    // the dialog stays open and later frames are not applied.
                    if (!frame.ValidateControls())
                        return;
                    frame.ApplyControls();
                }
            }
            // Setting DialogResult closes the modal dialog; the Next button has no DialogResult of
            // its own, so this is the only path to OK.
            DialogResult = DialogResult.OK;
        }
    }
}
