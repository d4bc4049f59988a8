/*
 * Scores SWL reports with the same point and multiplier rules as Referee, but seen from the heard
 * station. The sent call and sent exchange drive the duplicate check, the AC test and both
 * multipliers. The received call only serves the continent and country comparison. Only the band
 * check runs, with no round check. BeforeFight loads point values from the site's ActionParams,
 * and the defaults apply otherwise.
 */
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.ArcticCupDigital 
{
  public class SWLReferee : DefaultSWLReferee 
  {
    /// <summary>
    /// These defaults remain when the site's parameters are not this add-in's type.
    /// </summary>
    private int POINTS_ARCTIC = ActionParams.Default_PointsArctic;
    private int POINTS_CONTINENT = ActionParams.Default_PointsContinent;
    private int POINTS_DIFF_COUNTRY = ActionParams.Default_PointsDiffCountry;
    private int POINTS_SAME_COUNTRY = ActionParams.Default_PointsSameCountry;

    /// <summary>
    /// Unlike Referee, this caches no entity, so both calls are looked up for each QSO.
    /// </summary>
    public override void BeforeFight(IActionBox actionBox)
    {
      base.BeforeFight(actionBox);

      ActionParams existed = Site.ActionParams as ActionParams;
      if (existed != null)
      {
        POINTS_ARCTIC = existed.PointsArctic;
        POINTS_CONTINENT = existed.PointsContinent;
        POINTS_DIFF_COUNTRY = existed.PointsDiffCountry;
        POINTS_SAME_COUNTRY = existed.PointsSameCountry;
      }
    }

    public override void Evaluate(IQSO observer, IQSO review)
    {
      #region base checks
      if (DiscoverBandViolation(observer)) return;
      #endregion

      #region duplicate
      // Keyed on the sent call, so each heard station counts once per band and mode.
      CallBandModeSingularityEntry singularity = new CallBandModeSingularityEntry(observer.Fields.SentCall, observer.Fields.Band, observer.Fields.Mode);
      if (DiscoverDuplicate(observer, singularity)) return;
      #endregion

      #region points
      ICtyEntity ctySentCall = CTY.GetEntity(observer.Fields.SentCall);
      // Each failed lookup adds a diagnosis and returns before Score and Mult are written.
      if (ctySentCall == null)
      {
        observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", observer.Fields.SentCall)));
        return;
      }
      ICtyEntity ctyRcvdCall = CTY.GetEntity(observer.Fields.RcvdCall);
      if (ctyRcvdCall == null)
      {
        observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", observer.Fields.RcvdCall)));
        return;
      }
      int points = 0;
      int mults = 0;
      // Unlike Referee, the AC test reads the sent exchange. With the defaults, a sent exchange of
      // "AC12" scores 10 whatever the two entities are.
      bool isAC = Referee.IsAC(observer.Fields.SentExch);
      if (isAC)
        points = POINTS_ARCTIC;
      else if (ctySentCall.IsSameContinent(ctyRcvdCall))
      {
        if (ctySentCall.IsSameCountry(ctyRcvdCall))
          points = POINTS_SAME_COUNTRY;
        else
          points = POINTS_DIFF_COUNTRY;
      }
      else
        points = POINTS_CONTINENT;
      #endregion

      #region mult DXCC
      // The DXCC multiplier follows the sent call's country. The AC multiplier uses the sent
      // exchange text, also per band.
      NameBandMultEntry multEntryDxcc = new NameBandMultEntry(ctySentCall.Country, observer.Fields.Band);
      if (DiscoverMult(multEntryDxcc))
      {
        mults++;
        observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("DXCC '{0}' band {1} (mult +1)", multEntryDxcc.Name, multEntryDxcc.Band.CaptionMHz)));
      }
      if (isAC)
      {
        multEntryDxcc = new NameBandMultEntry(observer.Fields.SentExch, observer.Fields.Band);
        if (DiscoverMult(multEntryDxcc))
        {
          mults++;
          observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("ArcticClub '{0}' band {1} (mult +1)", multEntryDxcc.Name, multEntryDxcc.Band.CaptionMHz)));
        }
      }
      #endregion

      observer.ActionArgs.Score = points;
      observer.ActionArgs.Mult = mults;
    }
  }
}
