/*
 * Converts a band and an integer distance in kilometres into QSO points. 144 MHz starts at 10 and
 * 430 MHz starts at 30, with nothing added below 20 km. Any other band scores 0.
 */
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;


namespace ZENTALIO.AddIn.VHFDravoFen{
  public static class Scores{
    #region GetScore
    public static int GetScore( Band band, int distance ){
      int rslt = 0;

      if( Bands.IsBand( band, CategoryFreqEnum.MHz144 ) ){
        rslt = 10;

        if( distance >= 20 && distance < 60 ){
          rslt = rslt + ( distance - 20 ) / 10;
        } else if( distance >= 60 && distance < 120 ){
          // For example, 144 MHz at 95 km gives 10 + 4 + (35 / 10) * 3 = 23. Integer division
          // drops the partial 10 km step.
          rslt = rslt + 4 + ( distance - 60 ) / 10 * 3;
        } else
        if( distance >= 120 ){
          rslt = rslt + 4 + 18 + ( distance - 120 ) / 10 * 10;
        }

      } else if( Bands.IsBand( band, CategoryFreqEnum.MHz430 ) ){
        rslt = 30;

        if( distance >= 20 && distance < 60 ){
          rslt = rslt + ( distance - 20 ) / 10 * 3;
        } else if( distance >= 60 && distance < 120 ){
          rslt = rslt + 12 + ( distance - 60 ) / 10 * 9;
        } else
          if( distance >= 120 ){
            rslt = rslt + 12 + 54 + ( distance - 120 ) / 10 * 30;
          }




      }
      
      return rslt;
    }
    #endregion
  }
}
