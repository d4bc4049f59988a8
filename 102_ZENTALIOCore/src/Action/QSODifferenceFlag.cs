using System;

namespace ZENTALIO.Core.Action
{
    [FlagsAttribute]
	public enum QSODifferenceFlag
	{
		/// <summary>
		/// Bit flags. Any combination can be set on one difference.
		/// </summary>
		Empty =				0x0000,

		Freq =				0x0001,
		Mode =				0x0002,
		Time =				0x0004,
		Callsign =			0x0008,
		Exch = 				0x0010,		//различается обмен информацией

		PartnerBadCallsign = 0x0020,	//корреспондент отметил позывной как некорректный, но мы не согласны
		PartnerReceiveError =	0x0040,	//корреспондент отметил позывной как трудный для приёма
	}
}
