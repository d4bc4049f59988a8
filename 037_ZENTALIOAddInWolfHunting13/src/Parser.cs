/*
 * Reads each QSO's sent and received exchange fields through Referee.GetNormalizeExch, so "W005"
 * becomes "W5". The Exchange variants then also trim leading zeros from the whole normalized
 * value, which changes plain numeric exchanges such as "007".
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.WolfHunting13
{
	public class Parser : CabrilloParser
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
			return StrUtils.TrimLeadingZeros(
				Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH)));
		}

		protected override string GetQsoRcvdExchange(IQSO qso)
		{
			return StrUtils.TrimLeadingZeros(
				Referee.GetNormalizeExch(qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH)));
		}
	}
}
