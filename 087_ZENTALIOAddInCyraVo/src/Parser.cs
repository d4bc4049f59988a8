/*
 * Splits each Cabrillo exchange field into a leading digit part and a trailing code part through
 * Referee's static helpers, so the referee can compare codes while the number fills the exchange.
 * The full exchange strings join the RST with the zero-trimmed number and leave the code out.
 */
using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.CyraVo
{
    internal class Parser : CabrilloParser
    {
        protected override string GetQsoSentExch(IQSO qso)
        {
            return Referee.GetExchNumber(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
        }

        protected override string GetQsoSentExch2(IQSO qso)
        {
            return Referee.GetExchCode(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
        }

        protected override string GetQsoRcvdExch(IQSO qso)
        {
            return Referee.GetExchNumber(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
        }

        protected override string GetQsoRcvdExch2(IQSO qso)
        {
            return Referee.GetExchCode(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
        }

        protected override string GetQsoSentExchange(IQSO qso)
        {
            string sent = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
            string exch = StrUtils.TrimLeadingZeros(Referee.GetExchNumber(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
            // Trim drops the joining space when either part comes back empty, so only the RST or
            // only the number shows without a stray blank.
            return (sent + " " + exch).Trim();
        }

        protected override string GetQsoRcvdExchange(IQSO qso)
        {
            string rcvd = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
            string exch = StrUtils.TrimLeadingZeros(Referee.GetExchNumber(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
            return (rcvd + " " + exch).Trim();
        }
    }
}
