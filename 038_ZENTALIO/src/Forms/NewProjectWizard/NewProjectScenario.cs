/*
 * Lists the seven pages of the new project wizard and hands them one shared descriptor that the
 * pages read as their ObjectInstance.
 */
using ZENTALIO.Properties;
using ZENTALIO.Wizards;

namespace ZENTALIO.Forms.NewProjectWizard
{
    /// <summary>
    /// The pages of the new project wizard, in order; the last one finishes it.
    /// </summary>
    public class NewProjectScenario : WizardScenario
    {
        public NewProjectScenario(object descriptor)
        {
            // The order here is the order the pages are shown; only the last scene passes true.
            AddRange(new WizardScene[] {
                new WizardScene(typeof(ProjectTitleFrame), Resources.NewProjectWizard_ProjectTitleFrame_Caption),
                new WizardScene(typeof(ProjectLocationFrame), Resources.NewProjectWizard_ProjectLocationFrame_Caption),
                new WizardScene(typeof(RoundsSetupItemFrame), Resources.NewProjectWizard_RoundsSetupItemFrame_Caption),
                new WizardScene(typeof(TimeDiffSetupItemFrame), Resources.NewProjectWizard_TimeDiffSetupItemFrame_Caption),
                new WizardScene(typeof(GroupsTemplateFrame), Resources.NewProjectWizard_GroupsTemplateFrame_Caption),
                new WizardScene(typeof(ApproveMissingSetupItemFrame), Resources.NewProjectWizard_ApproveMissingSetupItemFrame_Caption),
                new WizardScene(typeof(ApprovePartnerMistakesSetupItemFrame), Resources.NewProjectWizard_ApprovePartnerMistakesSetupItemFrame_Caption, true)
            });
            // NewProjectWizardFrame casts this to ProjectDescriptor, so any other type fails the
            // cast when a page reads it, while null reads back as null.
            ObjectInstance = descriptor;
        }
    }
}
