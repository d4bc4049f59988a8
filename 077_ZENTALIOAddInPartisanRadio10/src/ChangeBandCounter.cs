/*
 * Counts band switches between successive QSOs passed to UpdateBand in order. The first call only
 * records the band, so bands 50, 50, 144, 50 give a count of 2.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.PartisanRadio10
{
	/// <summary>
	/// Подсчитывает переключения Band, например 50 -> 144
	/// </summary>
	internal class ChangeBandCounter
	{
		private int count;
		private Band prevBand;

		public void UpdateBand(IQSO fighter)
		{
			if ((prevBand != null) && (!prevBand.Equals(fighter.Fields.Band)))
			{
				count++;
			}
			prevBand = fighter.Fields.Band;
		}

		public int Count { get { return count; } }
	}
}
