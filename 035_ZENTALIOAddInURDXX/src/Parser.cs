/*
 * Builds the sent and received exchange strings for a QSO. Each is the RST and the exchange value,
 * each passed through StrUtils.TrimLeadingZeros, joined by one space. The final Trim drops the
 * space when the exchange is empty, so "59" comes out instead of "59 ".
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.URDXX
{
	public class Parser : CabrilloUHFParser
	{
		protected override string GetQsoSentExchange(IQSO qso)
		{
			string rst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
			string exch = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
			return (rst + " " + exch).Trim();
		}
		protected override string GetQsoRcvdExchange(IQSO qso)
		{
			string rst = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
			string exch = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
			return (rst + " " + exch).Trim();
		}
	}
}
