/*
 * Fills a read-only memo with the request text each time the frame's controls are loaded.
 */
using System.Windows.Forms;

namespace ZENTALIO.Licensing
{
  /// <summary>
  /// Shows the licence request built from the owner's data, to be sent to the maker.
  /// </summary>
  public class RequestFrame : WizardFrame
  {
    private DevExpress.XtraEditors.LabelControl labelControlRequest;
    private DevExpress.XtraEditors.MemoEdit memoEditRequest;

    public RequestFrame()
    {
      this.labelControlRequest = new DevExpress.XtraEditors.LabelControl();
      this.memoEditRequest = new DevExpress.XtraEditors.MemoEdit();
      this.labelControlRequest.Dock = DockStyle.Top;
      this.labelControlRequest.Text = Properties.Resources.LicensingScenario_RequestFrame_Caption;
      this.memoEditRequest.Dock = DockStyle.Fill;
      this.memoEditRequest.Name = "memoEditRequest";
      this.memoEditRequest.Properties.ReadOnly = true;
      // The Fill memo is added before the Top label, so the label is docked first and takes the
      // top strip while the memo fills the rest.
      this.Controls.Add(this.memoEditRequest);
      this.Controls.Add(this.labelControlRequest);
      this.Name = "RequestFrame";
    }

    public override void LoadControls()
    {
      base.LoadControls();
      // Base loading runs first; the memo then takes Box.RequestValue as it stands at that moment.
      memoEditRequest.Text = Box.RequestValue;
    }
  }
}
