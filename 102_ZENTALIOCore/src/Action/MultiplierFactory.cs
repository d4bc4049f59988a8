/*
 * Picks the multiplier entry type that matches a scope. Each type is keyed only by the parts the
 * scope covers.
 */
using System;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action
{
	public static class MultiplierFactory
	{
		/// <summary>
		/// This overload is silent, so an unknown scope returns null instead of throwing.
		/// </summary>
		public static IMultEntry GetEntry(MultiplierScopeEnum scope, string name, int round, Band band, string mode)
		{
			return GetEntry(scope, name, round, band, mode, true);
		}

		public static IMultEntry GetEntry(MultiplierScopeEnum scope, string name, int round, Band band, string mode, bool isSilent)
		{
			// Default and Contest share a name-only entry. For example, scope Band keeps the name
			// and band and ignores round and mode.
			switch (scope)
			{
				case MultiplierScopeEnum.Default:
				case MultiplierScopeEnum.Contest:
					return new DefaultMultEntry(name);
				case MultiplierScopeEnum.Band:
					return new NameBandMultEntry(name, band);
				case MultiplierScopeEnum.BandMode:
					return new NameBandModeMultEntry(name, band, mode);
				case MultiplierScopeEnum.Round:
					return new NameRoundMultEntry(name, round);
				case MultiplierScopeEnum.RoundBand:
					return new NameBandRoundMultEntry(name, band, round);
				case MultiplierScopeEnum.RoundBandMode:
					return new NameBandModeRoundMultEntry(name, band, mode, round);
				default:
					// With isSilent false, an unknown scope throws.
					if (isSilent) return null;
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
