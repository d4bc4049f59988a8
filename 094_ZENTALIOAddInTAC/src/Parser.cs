/*
 * Builds the sent and received exchange text for Cabrillo output by joining the RST field with the
 * leading digits of the exchange field, each passed through leading-zero trimming.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;
using CALLLOG = ZENTALIO.Core.Diagnostics.ActionDiagnose;

namespace ZENTALIO.AddIn.TAC
{
	internal class Parser : CabrilloParser
	{
		protected override string GetQsoSentExchange(IQSO qso)
		{
			string exch1 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
			string exch2 = StrUtils.TrimLeadingZeros(Referee.GetExchNumber(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
			// Trim removes the joining space when either part is empty, e.g. exchange "TOPS"
			// yields no number, leaving only the RST.
			return
				(exch1 + " " + exch2)
				.Trim();
		}

		protected override string GetQsoRcvdExchange(IQSO qso)
		{
			string exch1 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
			string exch2 = StrUtils.TrimLeadingZeros(Referee.GetExchNumber(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
			return
				(exch1 + " " + exch2)
				.Trim();
		}
	}
}
