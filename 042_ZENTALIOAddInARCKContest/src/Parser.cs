/*
 * Overrides the Cabrillo parser's four exchange getters. Each getter passes the raw sent or
 * received exchange field through Referee.GetNormalizeExch, so the log's exchanges reach scoring
 * in the same normalized form the referee compares.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.ARCKContest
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

        protected override string GetQsoSentExchange(IQSO qso)
        {
            return Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
        }

        protected override string GetQsoRcvdExchange(IQSO qso)
        {
            return Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
        }
    }
}
