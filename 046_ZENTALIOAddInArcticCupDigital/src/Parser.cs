/*
 * Adapts Cabrillo parsing so that the sent and received exchange fields both pass through
 * Referee.GetNormalizeExch. That way "AC" club numbers with different zero padding or letter case
 * read the same. Each combined exchange string joins the RST, the exchange and the second exchange
 * with single spaces. Each of these three parts is first passed through TrimLeadingZeros.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.ArcticCupDigital 
{
  internal class Parser : CabrilloParser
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
      string sentRSTCabrilloField = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
      string sentExchCabrilloField = StrUtils.TrimLeadingZeros(Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
      string sentExch2CabrilloField = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2));
      // Trim drops only the outer spaces left by an empty first or last field. For example, RST
      // "599", exchange "ac012" and an empty second exchange give "599 AC12". An empty middle
      // field still leaves two inner spaces.
      return (sentRSTCabrilloField + " " + sentExchCabrilloField + " " + sentExch2CabrilloField).Trim();
    }

    protected override string GetQsoRcvdExchange(IQSO qso)
    {
      string rcvdRSTCabrilloField = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
      string rcvdExchCabrilloField = StrUtils.TrimLeadingZeros(Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
      string rcvdExch2CabrilloField = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2));
      return (rcvdRSTCabrilloField + " " + rcvdExchCabrilloField + " " + rcvdExch2CabrilloField).Trim();
    }
  }
}
