/*
 * Maps a QSO's Cabrillo frequency field to the start of a VHF/UHF band in kHz by checking the
 * field's leading characters. Any value that does not match makes the parser throw instead of
 * guessing.
 */
using System;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action
{
    public class CabrilloUHFParser : CabrilloParser
    {
        protected override int GetQsoFreqKHz( IQSO qso )
        {
            string f = qso.GetField( CabrilloTag.QSO_FIELD_FREQ );

            // The field needs at least three characters. Prefixes are tested in order: "144" gives
            // 144000, "432" gives 430000, "1.2G" or "1,2G" gives 1260000, and "2.4G" gives
            // 2400000.
            if( f.Length > 2 )
            {
                if( f.StartsWith( "14" ) )
                    return 144000;
                else if( f.StartsWith( "43" ) )
                    return 430000;
                else if( f.StartsWith( "1." ) || f.StartsWith( "1," ) )
                    return 1260000;
                else if( f.StartsWith( "2." ) || f.StartsWith( "2," ) )
                    return 2400000;
            }
            
            // The message carries the owning log's callsign, the QSO index and the raw field text.
            throw new ArgumentOutOfRangeException( CabrilloTag.QSO_FIELD_FREQ,
                string.Format( "parse error: Log '{0}' QSO {1} Freq '{2}'", qso.Owner.Callsign, qso.Index, f ) );
        }
    }
}
