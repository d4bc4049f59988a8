/*
 * Lets the user edit a groups template in a multi-line editor inside the new-project wizard.
 * LoadControls fills the editor from the Descriptor, ValidateControls checks every line, and
 * ApplyControls writes the trimmed text and its parsed group descriptors back to the Descriptor.
 */
using System;
using System.Windows.Forms;
using Common;
using ZENTALIO.Core.Storage;
using ZENTALIO.Forms.NewProjectWizard;
using Common.Win32;

namespace ZENTALIO.Forms.NewProjectWizard
{
    public partial class GroupsTemplateFrame : NewProjectWizardFrame
    {
        public GroupsTemplateFrame()
        {
            InitializeComponent();
        }

        public bool HasTemplate()
        {
            // Checks the untrimmed text, so text made only of spaces or blank lines still counts
            // as a template.
            return !string.IsNullOrEmpty(memoEditGroupsTemplate.Text);
        }

        public override void LoadControls()
        {
            base.LoadControls();
            memoEditGroupsTemplate.Text = Descriptor.GroupsTemplate;
        }

        public override void ApplyControls()
        {
            base.ApplyControls();
            Descriptor.GroupsTemplate = memoEditGroupsTemplate.Text.Trim();
            // The parser receives the same trimmed text stored on the line above, so the template
            // and descriptors match.
            Descriptor.GroupDescriptors = createGroupDescriptors(memoEditGroupsTemplate.Text.Trim());
        }

        private GroupDescriptors createGroupDescriptors(string value)
        {
            GroupDescriptorsParser parser = new GroupDescriptorsParser();

            return parser.Parse(value);
        }

        public override bool ValidateControls()
        {
            // Each line must be usable as a file name; the first bad line shows a warning, focuses
            // the editor and fails without running base validation.
            for (int i = 0; i < memoEditGroupsTemplate.Lines.Length; i++)
            {
                if (Common.Utils.IsFileNameContainInvalidChars(memoEditGroupsTemplate.Lines[i]))
                {
                    Dialog.WarningDlg(Common.Utils.GetFileNameDiagnose(memoEditGroupsTemplate.Lines[i]));
                    memoEditGroupsTemplate.Focus();
                    return false;
                }
            }
            return base.ValidateControls();
        }
    }
}
