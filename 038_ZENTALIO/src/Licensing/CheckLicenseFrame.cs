/*
 * Wizard page that fills a read-only memo with a license report: a completion message, a blank
 * line and the license's own lines when Box.License is set, or a single invalid-license message
 * when it is null.
 */
using System.Text;
using ZENTALIO.Properties;

namespace ZENTALIO.Licensing
{
  public partial class CheckLicenseFrame : WizardFrame
  {
    public CheckLicenseFrame()
    {
      InitializeComponent();
    }

    public override void LoadControls()
    {
      base.LoadControls();

      StringBuilder buffer = new StringBuilder();

      if (Box.License != null)
      {
        buffer.AppendLine(Resources.CheckLicenseFrame_LicenseComplete);
        buffer.AppendLine(string.Empty);
        
        Box.License.AppendLinesTo(buffer);
      }
      else
        buffer.AppendLine(Resources.CheckLicenseFrame_InvalidLicense);

      memoEditCheckLicense.Text = buffer.ToString();
    }
  }
}
