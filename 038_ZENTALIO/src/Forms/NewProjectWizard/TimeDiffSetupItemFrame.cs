/*
 * Wizard page that shows the descriptor's TimeDiff in a whole-number spin editor when loaded and
 * writes the spin value back to the descriptor when applied.
 */
namespace ZENTALIO.Forms.NewProjectWizard
{
  public partial class TimeDiffSetupItemFrame : NewProjectWizardFrame
  {
    public TimeDiffSetupItemFrame()
    {
      InitializeComponent();
    }

    public override void LoadControls()
    {
      base.LoadControls();

      spinEditTimeDiff.Value = Descriptor.TimeDiff;
    }

    public override void ApplyControls()
    {
      base.ApplyControls();

      // The spin editor's value is cast to int, so any fractional part is dropped.
      Descriptor.TimeDiff = (int)spinEditTimeDiff.Value;
    }
  }
}
