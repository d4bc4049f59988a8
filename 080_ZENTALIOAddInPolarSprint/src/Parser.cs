/*
 * Reads Cabrillo QSO lines and passes every exchange field through Referee.GetNormalizeExch.
 * Differently zero-padded arctic codes therefore come out alike, so 'AC007' and 'AC7' both become
 * 'AC7'.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.PolarSprint
{
    class Parser : CabrilloParser
    {
        protected override string GetQsoSentExch(IQSO qso)
        {
            return Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
        }

        protected override string GetQsoRcvdExch(IQSO qso)
        {
            return Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
        }

        /// <summary>
        /// Joins RST, exchange and second exchange with single spaces, each stripped of leading
        /// zeros. Trim drops the trailing space when the second exchange is empty: '599', 'AC007'
        /// and '' give '599 AC7'.
        /// </summary>
        protected override string GetQsoSentExchange(IQSO qso)
        {
            string sentRst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
            string sentExch = StrUtils.TrimLeadingZeros(Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
            string sentExch2 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2));

            return (sentRst + " " + sentExch + " " + sentExch2).Trim();
        }

        /// <summary>
        /// Same layout as the sent side, built from the received RST, exchange and second exchange.
        /// </summary>
        protected override string GetQsoRcvdExchange(IQSO qso)
        {
            string rcvdRst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
            string rcvdExch = StrUtils.TrimLeadingZeros(Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
            string rcvdExch2 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2));

            return (rcvdRst + " " + rcvdExch + " " + rcvdExch2).Trim();
        }
    }
}
