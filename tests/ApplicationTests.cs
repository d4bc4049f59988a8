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
        private static T find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void RegistrationRefusesAnyLicenceValueAndTheProgramStaysUnlicensed()
        {
            try
            {
                using (LicensingWizardForm wizard = new LicensingWizardForm())
                {
                    wizard.Show();
                    find<CheckBox>(wizard, "checkEditEnterLicense").Checked = true;
                    find<Button>(wizard, "simpleButtonNext").PerformClick();
                    find<TextBox>(wizard, "memoEditLicense").Text = "OWNER=UA3AA;EXPIRES=2099-12-31;SIGN=00FF";
                    find<Button>(wizard, "simpleButtonNext").PerformClick();
                    string shown = find<TextBox>(wizard, "memoEditCheckLicense").Text;
                    Assert.DoesNotContain("OWNER", shown);
                    Assert.False(string.IsNullOrWhiteSpace(shown));
                }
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
                Assert.Contains("ZENTALIO 1.0.0.0", find<TextBox>(about, "memoInfo").Text);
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
            UserLookAndFeel.Default.SetSkinStyle("Caramel");

            new Forms.FormsManager();

            Assert.Equal("Black", UserLookAndFeel.Default.SkinName);
        }
    }
}
