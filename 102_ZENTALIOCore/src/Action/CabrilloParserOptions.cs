/*
 * Stores one exchange-format value behind ICabrilloParserOptions. When it is never set, it holds
 * the enum's zero value.
 */
using System;

namespace ZENTALIO.Core.Action
{
	public class CabrilloParserOptions : ICabrilloParserOptions
	{
		CabrilloExchFormatEnum exchFormat;

		public CabrilloExchFormatEnum ExchFormat
		{
			get { return exchFormat; }
			set { exchFormat = value; }
		}
	}
}
