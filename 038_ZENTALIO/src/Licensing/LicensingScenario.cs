/*
 * Defines the five-page licensing wizard and how it branches, with a new LicensingBox attached as
 * the scenario's object. The start page's mode decides the route: a license request goes on to the
 * owner entry and request pages, and any other mode goes straight to entering a license.
 */
using Microsoft.Win32;

using ZENTALIO.Wizards;
using ZENTALIO.Core.Storage;
using ZENTALIO.Licensing;
using ZENTALIO.Properties;

namespace ZENTALIO.Licensing {
  public class LicensingScenario : WizardScenario {
    public LicensingScenario() {
      AddRange(new WizardScene[] {
        new WizardScene(typeof(StartFrame), Resources.LicensingScenario_StartFrame_Caption),
        new WizardScene(typeof(GetOwnerFrame), Resources.LicensingScenario_GetOwnerFrame_Caption),
        new WizardScene(typeof(RequestFrame), Resources.LicensingScenario_RequestFrame_Caption, true),
        new WizardScene(typeof(EnterLicenseFrame), Resources.LicensingScenario_EnterLicenseFrame_Caption),
        new WizardScene(typeof(CheckLicenseFrame), Resources.LicensingScenario_CheckLicenseFrame_Caption, true)
      });
      ObjectInstance = new LicensingBox();
    }

    /// <summary>
    /// From StartFrame, LicenseRequest mode jumps to GetOwnerFrame and any other mode jumps to
    /// EnterLicenseFrame. Every other page falls back to the base scenario's order.
    /// </summary>
    public override IWizardScene GetNextScene(IWizardScene scene) {
      if(scene.Frame is StartFrame) {
        return ((StartFrame)scene.Frame).Mode == LicensingMode.LicenseRequest ?
          GetScene(typeof(GetOwnerFrame)) : GetScene(typeof(EnterLicenseFrame));
      }
      return base.GetNextScene(scene);
    }
  }
}
