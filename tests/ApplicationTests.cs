/*
 * Drives three forms directly: the licensing wizard is stepped through with a made-up licence, the
 * About form is read, and a skin written to the program's forms registry key is expected back once
 * FormsManager is constructed. The licence test clears the stored licence in its finally block, so
 * no licence is left behind even when an assertion fails.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Xunit;
using ZENTALIO.Classes;
using ZENTALIO.Licensing;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// Registration, About and the chosen skin, as the Help and View menus reach them.
    /// </summary>
    public class ApplicationTests
    {
        [Fact]
        public void RegistrationRefusesAnyLicenceValueAndTheProgramStaysUnlicensed()
        {
            try
            {
                using (LicensingWizardForm wizard = new LicensingWizardForm())
                {
                    wizard.Show();
                    ProjectTests.find<CheckBox>(wizard, "checkEditEnterLicense").Checked = true;
                    ProjectTests.find<Button>(wizard, "simpleButtonNext").PerformClick();
                    // A made-up licence text; the check page of the next step must neither echo
                    // its owner nor be blank.
                    ProjectTests.find<TextBox>(wizard, "memoEditLicense").Text = "OWNER=UA3AA;EXPIRES=2099-12-31;SIGN=00FF";
                    ProjectTests.find<Button>(wizard, "simpleButtonNext").PerformClick();
                    string shown = ProjectTests.find<TextBox>(wizard, "memoEditCheckLicense").Text;
                    Assert.DoesNotContain("OWNER", shown);
                    Assert.False(string.IsNullOrWhiteSpace(shown));
                }
                // After typing and checking that value, the application's licence status is still
                // Empty.
                Assert.Equal(ApplicationLicenseStatus.Empty, LicenseEngine.GetApplicationLicenseStatus());
            }
            finally
            {
                LicenseEngine.SetApplicationLicense(string.Empty);
            }
        }

        [Fact]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            using (Forms.AboutForm about = new Forms.AboutForm())
            {
                about.Show();
                Assert.Contains("ZENTALIO 1.0.0.0", ProjectTests.find<TextBox>(about, "memoInfo").Text);
            }
        }

        [Fact]
        public void TheChosenSkinComesBackOnTheNextStart()
        {
            ProgramTests.RunProgram(main => { });
            Common.XForms.LookAndFeelAdapter chosen = new Common.XForms.LookAndFeelAdapter();
            chosen.Style = LookAndFeelStyle.Skin;
            chosen.SkinName = "Black";
            using (Common.Registry.IRegistryKey key = Engine.Registry.GetFormsKey())
                chosen.WriteTo(key);
            // The current skin is moved away from the saved one, so the assertion can only pass if
            // FormsManager reads Black back from the registry.
            UserLookAndFeel.Default.SetSkinStyle("Caramel");

            new Forms.FormsManager();

            Assert.Equal("Black", UserLookAndFeel.Default.SkinName);
        }
    }
}
