/*
 * Rewrites the sent and received exchange of each QSO as the upper-cased six-character locator
 * followed by the number part after StrUtils.TrimLeadingZeros, using the referee's splitting
 * helpers.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.R0JVHFUHF
{
    internal class Parser : CabrilloParser
    {
        protected override string GetQsoSentExchange(IQSO qso)
        {
            return getExchange(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
        }

        protected override string GetQsoRcvdExchange(IQSO qso)
        {
            return getExchange(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
        }

        private string getExchange(string exch)
        {
            string locator = Referee.GetLocator(exch);
            string number = StrUtils.TrimLeadingZeros(Referee.GetNumber(exch));
            // An exchange of six characters or fewer yields an empty string here.
            return locator + number;
        }
    }
}
