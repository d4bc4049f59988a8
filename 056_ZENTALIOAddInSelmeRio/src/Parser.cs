/*
 * Reads Cabrillo QSO lines for this contest. Each exchange field is passed through
 * Referee.GetNormalizeExch, and the combined exchange is built from the RST and the exchange, each
 * passed through TrimLeadingZeros.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.SelmeRio
{

  class Parser : CabrilloParser
  {

    #region CabrilloParser overrides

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
      var rst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
      var exch = StrUtils.TrimLeadingZeros(GetQsoSentExch(qso));
      // Trim removes the joining space when one part is empty or null. For example, a missing
      // exchange leaves just the RST.
      return (rst + " " + exch).Trim();
    }

    protected override string GetQsoRcvdExchange(IQSO qso)
    {
      var rst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
      var exch = StrUtils.TrimLeadingZeros(GetQsoRcvdExch(qso));
      return (rst + " " + exch).Trim();
    }

    #endregion // CabrilloParser overrides

  } // Parser

}
