/*
 * Overrides how CabrilloParser builds each QSO's sent and received exchange. RST, exchange and
 * second exchange each go through TrimLeadingZeros and are joined with spaces. The exchange first
 * passes through Helper.NormalizeBSExch, so club codes get an upper-case "BS".
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.BSCI
{
    class Parser : CabrilloParser
    {
        protected override string GetQsoSentExchange(IQSO qso)
        {
            var rst = qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST).TrimLeadingZeros();
            var exch = Helper.NormalizeBSExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)).TrimLeadingZeros();
            var exch2 = qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2).TrimLeadingZeros();
            // Trim only clears outer spaces, so an empty middle field still leaves two spaces
            // inside.
            return (rst + " " + exch + " " + exch2).Trim();
        }

        protected override string GetQsoRcvdExchange(IQSO qso)
        {
            var rst = qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST).TrimLeadingZeros();
            var exch = Helper.NormalizeBSExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)).TrimLeadingZeros();
            var exch2 = qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2).TrimLeadingZeros();
            return (rst + " " + exch + " " + exch2).Trim();
        }
    }
}
