/*
 * Normalizes the sent and received exchange fields read from each QSO through
 * Referee.GetNormalizeExch, so the parser and the referee compare exchanges in one form. Both the
 * Exch and the Exchange overrides map a sent or received field the same way.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.DOChamp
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
        /// Gives the same result as GetQsoSentExch for the same QSO.
        /// </summary>
        protected override string GetQsoSentExchange(ZENTALIO.Core.Action.IQSO qso)
        {
            return Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
        }

        protected override string GetQsoRcvdExchange(ZENTALIO.Core.Action.IQSO qso)
        {
            return Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
        }
    }
}
