/*
 * Binds a wizard page to the round schedule held in Descriptor: LoadControls copies start, end and
 * round duration into the editors, ApplyControls writes them back, and ValidateControls rejects a
 * start later than the end. Each date editor and time editor pair is merged into one DateTime, and
 * every editor change recomputes the weekday labels and the round count preview.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ZENTALIO.Properties;
using ZENTALIO.Core.Setup;
using ZENTALIO.Forms;

namespace ZENTALIO.Forms.NewProjectWizard {
  public partial class RoundsSetupItemFrame : NewProjectWizardFrame {
    public RoundsSetupItemFrame() {
      InitializeComponent();
    }

    public override void LoadControls() {
      base.LoadControls();
      Starts = Descriptor.Starts;
      Ends = Descriptor.Ends;
      spinEditRoundDuration.Value = Descriptor.RoundDuration;
      updateControls();
    }

    public override void ApplyControls() {
      base.ApplyControls();
      Descriptor.Starts = Starts;
      Descriptor.Ends = Ends;
      // The round duration is stored only when the minitours radio is selected; otherwise 0 is
      // written, whatever the spin editor holds.
      if (checkEditMinitours.Checked) {
        Descriptor.RoundDuration = (int)spinEditRoundDuration.Value;
      } else {
        Descriptor.RoundDuration = 0;
      }
    }

    private DateTime Starts {
      get { return getDateTime(dateEditStarts.DateTime, timeEditStarts.Time); }
      set {
        dateEditStarts.DateTime = Descriptor.Starts;
        timeEditStarts.Time = Descriptor.Starts;
      }
    }

    private DateTime Ends {
      get { return getDateTime(dateEditEnds.DateTime, timeEditEnds.Time); }
      set {
        dateEditEnds.DateTime = Descriptor.Ends;
        timeEditEnds.Time = Descriptor.Ends;
      }
    }

    /// <summary>
    /// Takes the calendar day from date and the hour and minute from time, dropping seconds: a date
    /// on the 5th with a time of 14:37:52 yields the 5th at 14:37:00.
    /// </summary>
    private DateTime getDateTime( DateTime date, DateTime time ) {
      return new DateTime( date.Year, date.Month, date.Day, time.Hour, time.Minute, 0 );
    }

    public override bool ValidateControls() {
      if ( Starts > Ends ) {
        Dialog.WarningDlg( Resources.NewProjectWizard_RoundsSetupItemFrame_StartsMustBeLessEnds );
        dateEditStarts.Focus();
        return false;
      }

      return base.ValidateControls();
    }

    private void valueChanged( object sender, EventArgs e ) {
      updateControls();
    }

    private void updateControls() {
      spinEditRoundDuration.Enabled = checkEditMinitours.Checked;
      labelControlDOWStarts.Text = Starts.ToString( "dddd" );
      labelControlDOWEnds.Text = Ends.ToString( "dddd" );

      if ( checkEditMinitours.Checked ) {
        labelControlRoundsCount.Visible = true;
        int cnt = RoundSetupItem.GetRoundsCount( Starts, Ends, (int)spinEditRoundDuration.Value );
        // A count of 100 or more leaves the label blank rather than showing a number.
        labelControlRoundsCount.Text = cnt < 100 ? string.Format( Resources.NewProjectWizard_RoundsSetupItemFrame_RoundsFmt, cnt ) : string.Empty;
      }
      else {
        labelControlRoundsCount.Visible = false; 
      }
    }
  }
}
