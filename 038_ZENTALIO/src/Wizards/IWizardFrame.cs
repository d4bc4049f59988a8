/*
 * Page control of a wizard scene: it loads its controls, validates them and applies their values.
 */
namespace ZENTALIO.Wizards
{
    using System.Windows.Forms;

    public interface IWizardFrame
    {
        IWizardScene Scene { get; set; }

        void SetParent(Control parent);

        void SetVisible(bool value);

        void Focus();

        void LoadControls();

        bool ValidateControls();

        void ApplyControls();
    }
}
