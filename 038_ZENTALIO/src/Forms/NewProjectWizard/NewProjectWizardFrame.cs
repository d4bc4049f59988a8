namespace ZENTALIO.Forms.NewProjectWizard
{
    using ZENTALIO.Core.Storage;

    /// <summary>
    /// A page of the new project wizard; the pages fill in one project descriptor.
    /// </summary>
    public class NewProjectWizardFrame : ZENTALIO.Wizards.WizardFrame
    {
        protected ProjectDescriptor Descriptor
        {
            get { return (ProjectDescriptor)this.ObjectInstance; }
        }
    }
}
