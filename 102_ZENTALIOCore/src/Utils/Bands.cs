/*
 * Maps a frequency in kHz to one of a fixed table of bands, tests band categories and formats band
 * captions. GetBand first scans the table by inclusive range, then falls back to VHF and UHF band
 * numbers by calling itself again with a frequency inside the wanted range. The IsBand extensions
 * test a band's category values and return false for null. The caption methods turn kHz into MHz
 * text, or a band category into a length in metres or centimetres.
 */
using System;
using System.Globalization;

namespace ZENTALIO.Core.Utils
{
	using ZENTALIO.Core.Action;

	/// <summary>
	/// The amateur bands known to the checker, looked up by frequency in kHz. Cabrillo VHF logs
	/// may give the band itself (144, 432, 1.2G as 1296, 2.3G as 2400) instead of the frequency.
	/// </summary>
	public static class Bands
	{
		/// <summary>
		/// The ranges are in ascending order and don't overlap, so the first match in GetBand is
		/// the only match.
		/// </summary>
		private static readonly Band[] items = new Band[] {
			new Band(1800, 2000, 1800, 160f, CategoryBandEnum.MF160M, CategoryFreqEnum.KHz1800),
			new Band(3500, 4000, 3500, 80f, CategoryBandEnum.HF80M, CategoryFreqEnum.KHz3500),
			new Band(7000, 7300, 7000, 40f, CategoryBandEnum.HF40M, CategoryFreqEnum.KHz7000),
			new Band(10100, 10150, 10100, 30f, CategoryBandEnum.HF30M, CategoryFreqEnum.MHz10),
			new Band(14000, 14350, 14000, 20f, CategoryBandEnum.HF20M, CategoryFreqEnum.MHz14),
			new Band(18068, 18168, 18068, 17f, CategoryBandEnum.HF17M, CategoryFreqEnum.MHz18),
			new Band(21000, 21450, 21000, 15f, CategoryBandEnum.HF15M, CategoryFreqEnum.MHz21),
			new Band(24890, 24990, 24890, 12f, CategoryBandEnum.HF12M, CategoryFreqEnum.MHz24),
			new Band(28000, 29700, 28000, 10f, CategoryBandEnum.HF10M, CategoryFreqEnum.MHz28),
			new Band(144000, 146000, 144000, 2f, CategoryBandEnum.VHF2M, CategoryFreqEnum.MHz144),
			new Band(430000, 440000, 430000, 0.7f, CategoryBandEnum.UHF70CM, CategoryFreqEnum.MHz430),
			new Band(1240000, 1300000, 1260000, 0.23f, CategoryBandEnum.UHF23CM, CategoryFreqEnum.MHz1260),
			new Band(2300000, 2450000, 2400000, 0.13f, CategoryBandEnum.UHF13CM, CategoryFreqEnum.MHz2400),
		};

		/// <summary>
		/// Returns null for a frequency outside every band.
		/// </summary>
		public static Band GetBand(int freqKHz)
		{
			foreach (Band band in items)
			{
				// Both ends are inclusive: 14350 still gives the 20 m entry, while 14351 falls
				// through to the switch below.
				if (freqKHz >= band.FromKHz && freqKHz <= band.ToKHz)
					return band;
			}
			// This is reached only when no range matched. Each case calls GetBand again with a kHz
			// value inside the wanted range, so 1296 leads to GetBand(1260000), which finds the
			// 1240000–1300000 entry. Any other number gives null.
			switch (freqKHz)
			{
				case 144: return GetBand(144000);
				case 430: case 432: case 435: return GetBand(430000);
				case 1200: case 1260: case 1296: return GetBand(1260000);
				case 2300: case 2400: return GetBand(2400000);
			}
			return null;
		}

		public static bool IsEqualBand(Band a, Band b)
		{
			// The static object.Equals treats two nulls as equal and a null against a band as
			// unequal, then uses the band's own Equals.
			return Band.Equals(a, b);
		}

		public static bool IsBand(this Band band, CategoryBandEnum categoryBand)
		{
			// This is true when the two category values share any bit, so an argument ORed from
			// several categories matches a band of any of them.
			return band != null && (band.CategoryBand & categoryBand) != 0;
		}

		public static bool IsBand(this Band band, CategoryFreqEnum categoryFreq)
		{
			return band != null && (band.CategoryFreq & categoryFreq) != 0;
		}

		/// <summary>
		/// For example 1800 gives "1.8" and 14000 gives "14".
		/// </summary>
		public static string GetCaptionMHz(int freqKHz)
		{
			// Decimal division avoids binary rounding, and "0.###" drops trailing zeros: 3500
			// gives 3.5 and "3.5", and 10100 gives "10.1". Invariant culture keeps the dot.
			return ((decimal)freqKHz / 1000m).ToString("0.###", CultureInfo.InvariantCulture);
		}

		public static string GetCaptionMHz(int freqKHz, string suffix)
		{
			return GetCaptionMHz(freqKHz) + suffix;
		}

		public static string GetCaptionMetres(CategoryBandEnum categoryBand)
		{
			foreach (Band band in items)
			{
				// This is an exact comparison, unlike IsBand's bit test, so a combined or unknown
				// category finds nothing and gives the empty string.
				if (band.CategoryBand == categoryBand)
				{
					// A length of 1 m or more is printed as metres, so 160 gives "160m". Shorter
					// lengths are printed as rounded centimetres: 0.7f × 100 may come out just
					// under 70, and Math.Round still gives "70cm".
					return band.LengthMetres >= 1f
						? string.Format(CultureInfo.InvariantCulture, "{0}m", band.LengthMetres)
						: string.Format(CultureInfo.InvariantCulture, "{0}cm", Math.Round(band.LengthMetres * 100f));
				}
			}
			return string.Empty;
		}
	}
}
