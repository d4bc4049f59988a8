/*
 * Scores each logged QSO. After round, band and duplicate checks, it resolves the CTY entities of
 * both calls, picks points by a fixed priority and counts new multipliers. BeforeFight must run
 * before Evaluate, because it caches the entity for the action box callsign and loads point values
 * from the site's parameters. Without ActionParams on the site, the defaults apply. Points go to
 * the QSO's Score and multipliers to its Mult. The static helpers recognise and normalize "AC"
 * exchanges for the parser and the SWL referee.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.ArcticCupDigital 
{
  public class Referee : DefaultReferee 
  {
    /// <summary>
    /// These defaults stay in force when the site's parameters are not this add-in's ActionParams.
    /// </summary>
    private int POINTS_ARCTIC = ActionParams.Default_PointsArctic;
    private int POINTS_CONTINENT = ActionParams.Default_PointsContinent;
    private int POINTS_DIFF_COUNTRY = ActionParams.Default_PointsDiffCountry;
    private int POINTS_SAME_COUNTRY = ActionParams.Default_PointsSameCountry;

    /// <summary>
    /// Set in BeforeFight. While it is null, every QSO that passes the duplicate check gets a
    /// diagnosis and is left unscored.
    /// </summary>
    private ICtyEntity fighter_cty;

    public override void BeforeFight(IActionBox actionBox)
    {
      base.BeforeFight(actionBox);

      this.fighter_cty = CTY.GetEntity(actionBox.Callsign);

      ActionParams existed = Site.ActionParams as ActionParams;
      if (existed != null)
      {
        POINTS_ARCTIC = existed.PointsArctic;
        POINTS_CONTINENT = existed.PointsContinent;
        POINTS_DIFF_COUNTRY = existed.PointsDiffCountry;
        POINTS_SAME_COUNTRY = existed.PointsSameCountry;
      }
    }

    public override void Evaluate(IQSO fighter, IQSO partner)
    {
      #region base checks
      if (DiscoverRoundViolation(fighter)) return;
      if (DiscoverBandViolation(fighter)) return;
      #endregion

      #region duplicate
      // Duplicates are keyed on received call, band and mode, so the same station counts again on
      // another band or mode.
      CallBandModeSingularityEntry singularity = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
      if (DiscoverDuplicate(fighter, singularity)) return;
      #endregion

      #region points
      // Both entity checks return before Score and Mult are assigned, leaving only a diagnosis on
      // the QSO.
      if (this.fighter_cty == null)
      {
        fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
        return;
      }
      int points = 0;
      ICtyEntity partnerCty = CTY.GetEntity(fighter.Fields.RcvdCall);

      if (partnerCty == null)
      {
        fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
        return;
      }

      // An AC exchange outranks geography. With the defaults, an AC exchange scores 10 and another
      // continent scores 5. On the same continent, a different country scores 3 and the same
      // country scores 2.
      bool isAC = IsAC(fighter.Fields.RcvdExch);
      if (isAC)
        points = POINTS_ARCTIC;
      else if (fighter_cty.IsSameContinent(partnerCty))
      {
        if (fighter_cty.IsSameCountry(partnerCty))
          points = POINTS_SAME_COUNTRY;
        else
          points = POINTS_DIFF_COUNTRY;
      }
      else
        points = POINTS_CONTINENT;
      #endregion

      #region mult DXCC
      int mults = 0;
      // The DXCC multiplier counts once per country and band. An AC exchange adds a second
      // multiplier, keyed on the received exchange text and band, so one QSO can earn up to two.
      NameBandMultEntry multEntryDxcc = new NameBandMultEntry(partnerCty.Country, fighter.Fields.Band);
      if (DiscoverMult(multEntryDxcc))
      {
        mults++;
        fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("DXCC '{0}' band {1} (mult +1)", multEntryDxcc.Name, multEntryDxcc.Band.CaptionMHz)));
      }
      if (isAC)
      {
        multEntryDxcc= new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
        if (DiscoverMult(multEntryDxcc))
        {
          mults++;
          fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("ArcticClub '{0}' band {1} (mult +1)", multEntryDxcc.Name, multEntryDxcc.Band.CaptionMHz)));
        }
      }
      #endregion

      fighter.ActionArgs.Score = points;
      fighter.ActionArgs.Mult = mults;
    }

    #region Helpers
    internal static bool IsAC(string value)
    {
      // The comparison ignores case, so "ac15" qualifies as well.
      return value.StartsWith("AC", StringComparison.OrdinalIgnoreCase);
    }
    internal static string GetNormalizeExch(string value)
    {
      // The prefix is rewritten as upper-case "AC", and the rest goes through TrimLeadingZeros.
      // Any other value is returned unchanged.
      return (IsAC(value) ? ("AC" + StrUtils.TrimLeadingZeros(value.Substring(2))) : value);
    }
    #endregion
  }
}
