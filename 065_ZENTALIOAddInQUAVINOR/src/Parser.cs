/*
 * Reads Cabrillo exchange fields through Referee.GetNormalizeExch, so HQ/HB exchanges get their
 * suffix zero-trimmed.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.QUAVINOR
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
        /// The Exchange variants also trim the whole result; GetNormalizeExch returns a numeric
        /// exchange unchanged, so only this outer call affects it.
        /// </summary>
        protected override string GetQsoSentExchange(IQSO qso)
        {
            return StrUtils.TrimLeadingZeros(Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
        }

        protected override string GetQsoRcvdExchange(IQSO qso)
        {
            return StrUtils.TrimLeadingZeros(Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
        }
    }
}
