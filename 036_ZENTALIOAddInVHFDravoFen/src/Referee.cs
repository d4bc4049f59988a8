/*
 * Scores each QSO by the distance between the log owner's locator and the worked station's
 * locator, both looked up in the Locators table rather than read from the log. BeforeFight caches
 * the owner's locator and coordinates in fields that Evaluate reads for every QSO, so it must run
 * first for each log. Evaluate rejects round violations, duplicates, and unknown or invalid
 * locators, each with a diagnosis, before it turns distance into points. The multiplier it sets is
 * zero.
 */
using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;


namespace ZENTALIO.AddIn.VHFDravoFen{
  internal class Referee : DefaultReferee{
    private string fighterLocator;
    private Coordinates fighterCoordinates = Coordinates.Empty;

    #region BeforeFight
    public override void BeforeFight( IActionBox actionBox ){
      base.BeforeFight( actionBox );

      fighterLocator = Locators.GetLocator( actionBox.Callsign );
      // An invalid locator leaves Coordinates.Empty, which Evaluate reports as invalid. An empty
      // string from GetLocator is reported as unknown instead.
      if( Utils.IsValidLocator( fighterLocator ) ){
        fighterCoordinates = Utils.LocatorToCoordinates( fighterLocator );
      } else {
        fighterCoordinates = Coordinates.Empty;
      }

    }
    #endregion

    #region Evaluate
    public override void Evaluate( IQSO fighter, IQSO partner ){
      // find round
      int round = GetRoundNumber( fighter );

      // discover round violations
      if( DiscoverRoundViolation( fighter, round ) ){
        return;
      }

      // check for duplicate callsigns
      CallRoundSingularityEntry entry = new CallRoundSingularityEntry( fighter.Fields.RcvdCall, round );
      if( DiscoverDuplicate( fighter, entry ) ){
        return;
      }

      // Checked before the coordinates, so a missing entry is reported as unknown rather than
      // invalid.
      if( string.IsNullOrEmpty( fighterLocator ) ){
        fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Unknown QTH Locator for '{0}'", fighter.Owner.Callsign ) ) );
        fighter.ActionArgs.Approved = false;
        return;
      }
      if( fighterCoordinates.IsEmpty ){
        fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Invalid QTH Locator '{0}'", fighterLocator ) ) );
        fighter.ActionArgs.Approved = false;
        return;
      }

      // Get the partner locator
      string partnerLocator = Locators.GetLocator( fighter.Fields.RcvdCall );
      if( string.IsNullOrEmpty( partnerLocator ) ){
        fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Unknown QTH Locator for '{0}'", fighter.Fields.RcvdCall ) ) );
        fighter.ActionArgs.Approved = false;
        return;
      } 
      if( !Utils.IsValidLocator( partnerLocator ) ){
        fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "Invalid received QTH Locator '{0}'", partnerLocator ) ) );
        fighter.ActionArgs.Approved = false;
        return;
      }

      Coordinates partnerCoordinates = Utils.LocatorToCoordinates( partnerLocator );

      int score = 0;
      int mult = 0;

      double distance = Utils.Distance( fighterCoordinates, partnerCoordinates );
      // Rounded to the nearest kilometre before scoring, so 59.6 km counts as 60 and falls into
      // the next distance range.
      int distanceKM = (int)Math.Round( distance );
      fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format( "~{0}km", distanceKM ) ) );
      score = Scores.GetScore( fighter.Fields.Band, distanceKM );

      fighter.ActionArgs.Score = score;
      fighter.ActionArgs.Mult = mult;
    }
    #endregion


  }

}
