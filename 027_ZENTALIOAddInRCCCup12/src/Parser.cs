/*
 * Adapts the Cabrillo parser so that first-exchange values pass through Referee.GetNormalizeExch.
 * The full sent and received exchange strings join RST, the normalized first exchange and the
 * second exchange, each passed through TrimLeadingZeros, with single spaces. Trim drops the outer
 * space when the first or last part is empty.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.RCCCup12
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
			string sentExch2 = Core.Utils.StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
			string sentExch = Core.Utils.StrUtils.TrimLeadingZeros(Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
			string sentExch3 = Core.Utils.StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2));

			return (sentExch2 + " " + sentExch + " " + sentExch3).Trim();
		}

		protected override string GetQsoRcvdExchange(IQSO qso)
		{
			string sentExch2 = Core.Utils.StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
			string sentExch = Core.Utils.StrUtils.TrimLeadingZeros(Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
			string sentExch3 = Core.Utils.StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2));

			return (sentExch2 + " " + sentExch + " " + sentExch3).Trim();
		}
	}
}
