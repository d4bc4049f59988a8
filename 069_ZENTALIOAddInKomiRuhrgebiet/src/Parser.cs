/*
 * Builds this contest's sent and received exchange strings from Cabrillo QSO fields. Each string
 * is the RST, the normalized first exchange and the second exchange, joined by spaces.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.KomiRuhrgebiet
{
    class Parser : CabrilloParser
    {
        protected override string GetQsoSentExchange(IQSO qso)
        {
            string trx = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
            // NormalizeExch strips zeros after the prefix, so 'KO05' becomes 'KO' + '5' = 'KO5'
            // and 'L07' becomes 'L7'.
            string ex1 = StrUtils.TrimLeadingZeros(Helper.NormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
            string ex2 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2));

            // Trim drops a trailing separator left by an empty field, e.g. '59', 'L7', '' gives
            // '59 L7 ', which becomes '59 L7'.
            return (trx + " " + ex1 + " " + ex2).Trim();
        }

        protected override string GetQsoRcvdExchange(IQSO qso)
        {
            string trx = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
            // These are the same steps as the sent side, so 'KO05' and 'KO5' yield one string.
            string ex1 = StrUtils.TrimLeadingZeros(Helper.NormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
            string ex2 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2));

            return (trx + " " + ex1 + " " + ex2).Trim();
        }
    }
}
