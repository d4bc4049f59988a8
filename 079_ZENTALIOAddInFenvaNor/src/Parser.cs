/*
 * Produces the exchange text for each Cabrillo QSO line. The single-exchange getters pass the
 * exchange field through Referee.GetNormalizeExch. The combined getters join the RST, the
 * normalized exchange and the second exchange with single spaces, after passing each one through
 * StrUtils.TrimLeadingZeros.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.FenvaNor {
	internal class Parser : CabrilloParser {

		protected override string GetQsoSentExch( IQSO qso) {
			return Referee.GetNormalizeExch( qso.GetField( CabrilloTag.QSO_FIELD_SENT_EXCH));
		}

		protected override string GetQsoRcvdExch( IQSO qso) {
			return Referee.GetNormalizeExch( qso.GetField( CabrilloTag.QSO_FIELD_RCVD_EXCH));
		}

		protected override string GetQsoSentExchange(IQSO qso) {
			string v1 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
			string v2 = StrUtils.TrimLeadingZeros( Referee.GetNormalizeExch( qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
			string v3 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2));
			// Trim drops the edge space left by an empty RST or second exchange: for example, 599,
			// AC7 and an empty value give 599 AC7.
			return (v1 + " " + v2 + " " + v3).Trim();
		}

		protected override string GetQsoRcvdExchange(IQSO qso) {
			string v1 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
			string v2 = StrUtils.TrimLeadingZeros( Referee.GetNormalizeExch( qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
			string v3 = StrUtils.TrimLeadingZeros(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2));
			return (v1 + " " + v2 + " " + v3).Trim();
		}
	}
}
