/*
 * Scores each QSO of one log. BeforeFight must run first: it loads the point values and checks
 * whether the log's own call is in Area.SNG. Evaluate then stops at round violations and call-band
 * duplicates, chooses the points, and counts a multiplier for each new exchange per band.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook;
#pragma warning disable 1591

namespace ZENTALIO.AddIn.EPCCISDXPSK63
{
  /// <summary>
  /// Referee
  /// </summary>
  class Referee : DefaultReferee
  {
    #region Properties
    /// <summary>
    /// These defaults stay in effect when Site.ActionParams is not an ActionParams.
    /// </summary>
    int POINTS = ActionParams.Default_POINTS;
    int POINTS_DX = ActionParams.Default_POINTS_DX;
    int POINTS_DX_CIS = ActionParams.Default_POINTS_DX_CIS;

    int MULT = 1;
    #endregion

    #region Fight
    bool fighter_is_CIS = false;
    public override void BeforeFight(IActionBox fighterActionBox)
    {
      ActionParams par = Site.ActionParams as ActionParams;
      if (par != null)
      {
        POINTS = par.Points;
        POINTS_DX = par.PointsDX;
        POINTS_DX_CIS = par.PointsDX_CIS;
      }

      // This is cached for the whole log, so Evaluate never checks the sender's own call again.
      fighter_is_CIS = Countries.IsArea(fighterActionBox.Callsign, Area.SNG);
    }
    // Evaluate
    public override void Evaluate(IQSO fighter, IQSO partner)
    {
      // свифтный контроль
      if (DiscoverRoundViolation(fighter))
        return;

      // дубликаты
      var se = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
      // A duplicate is the same received call on the same band, so that call still scores on
      // another band.
      if (DiscoverDuplicate(fighter, se))
        return;

      int score = 0;
      int mult = 0;

      // With the defaults, an Area.SNG log gets 1 point per QSO, while any other log gets 3 for a
      // partner in Area.SNG and 1 otherwise.
      if (fighter_is_CIS)
        score = POINTS;
      else
      {
        bool isCIS = Countries.IsArea(fighter.Fields.RcvdCall, Area.SNG);
        if(isCIS)
          score = POINTS_DX_CIS;
        else
          score = POINTS_DX;
      }

      if (canMult(fighter.Fields.RcvdCall))
      {
        // The multiplier is the received exchange per band and counts only when DiscoverMult
        // reports it as new.
        var me = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
        if (DiscoverMult(me))
        {
          mult = MULT;
          fighter.Diagnosis.Add(
            Core.Diagnostics.ActionDiagnose.Create(string.Format("'{0}' band {1} (+{2} mult)", me.Name, me.Band.CaptionMHz, MULT)));
        }
      }

      fighter.ActionArgs.Score = score;
      fighter.ActionArgs.Mult = mult;
    }

    /// <summary>
    /// ћогут ли считатьс€ мульт.
    /// </summary>
    static bool canMult(string callsign)
    {
      // The match ignores case, and "/MM" also contains "/M", so such calls are excluded as well.
      return callsign != null && callsign.IndexOf("/M", StringComparison.OrdinalIgnoreCase) < 0 &&
        callsign.IndexOf("/AM", StringComparison.OrdinalIgnoreCase) < 0;
    }
    #endregion
  }
}
