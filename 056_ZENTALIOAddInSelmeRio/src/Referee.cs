/*
 * Scores each contact. A contact that fails the round check, or repeats a call on the same band,
 * returns before Score or Mult is set. Any other contact earns the MIDEVIO or the general point
 * value, and a MIDEVIO exchange may add one multiplier. BeforeFight must run before Evaluate for
 * configured point values to replace the defaults.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.SelmeRio
{

  class Referee : DefaultReferee
  {

    #region Private members

    /// <summary>
    /// These start at the ActionParams defaults and are replaced only when the site's params are
    /// this add-in's type.
    /// </summary>
    private int POINTS_MIDEVIO = ActionParams.Default_POINTS_MIDEVIO;
    private int POINTS = ActionParams.Default_POINTS;
    private int MULT = 1;

    private static bool isMIDEVIO(string exch)
    {
      // The prefix match ignores case, so "midevio12" counts; null never does.
      return exch != null && exch.StartsWith("MIDEVIO", System.StringComparison.OrdinalIgnoreCase);
    }

    #endregion // Private members

    #region internal members

    /// <summary>
    /// Only exchanges starting with MIDEVIO are changed; all others, null included, are returned
    /// unchanged.
    /// </summary>
    internal static string GetNormalizeExch(string exch)
    {
      // Keeps the first seven characters with their original case and passes only the remainder
      // through TrimLeadingZeros.
      if (isMIDEVIO(exch))
        return exch.Substring(0, 7) + StrUtils.TrimLeadingZeros(exch.Substring(7));
      return exch;
    }

    #endregion // internal members

    #region DefaultReferee overrides

    public override void BeforeFight(IActionBox fighterActionBox)
    {
      var actionParams = Site.ActionParams as ActionParams;
      if (actionParams != null)
      {
        POINTS_MIDEVIO = actionParams.PointsMIDEVIO;
        POINTS = actionParams.Points;
      }
    }

    public override void Evaluate(IQSO fighter, IQSO partner)
    {
      if (DiscoverRoundViolation(fighter) == true)
        return;

      // Duplicates are judged per received call and band.
      var callEntry = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
      if (DiscoverDuplicate(fighter, callEntry) == true)
        return;

      var score = 0;
      var mult = 0;
      var midevio = false;

      // With default settings, a received exchange of MIDEVIO12 scores 5 and anything else scores
      // 1.
      if (isMIDEVIO(fighter.Fields.RcvdExch))
      {
        score = POINTS_MIDEVIO;
        midevio = true;
      }
      else
        score = POINTS;

      if (midevio == true)
      {
        // The multiplier key is the whole received exchange plus the band, not the prefix alone.
        var multEntry = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
        if (DiscoverMult(multEntry) == true)
        {
          mult = MULT;
          ((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(string.Format("'{0}' band {1} (+{2} mult)",
            multEntry.Name, multEntry.Band.CaptionMHz, MULT)));
        }
      }

      // Mult stays 0 unless DiscoverMult returned true for a MIDEVIO exchange.
      fighter.ActionArgs.Score = score;
      fighter.ActionArgs.Mult = mult;
    }

    #endregion // DefaultReferee overrides

  } // Referee

}
