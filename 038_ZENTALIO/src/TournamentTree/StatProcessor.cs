/*
 * Accumulates distinct counts over action boxes: unique callsigns, the countries and continents of
 * those callsigns as looked up in the CTY reference, and unique QSO entries. It also keeps raw
 * totals that include duplicates. Process is called once per box, and Clear resets all counters
 * and sets for reuse.
 */
using System.Collections;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.TournamentTree
{
	class StatProcessor
	{
		// these hashtables use for fast search
		// but they use only key - without sense to save any value
		private Hashtable callsignHash = new Hashtable();
		private Hashtable countriesHash = new Hashtable();
		private Hashtable continentHash = new Hashtable();
		private Hashtable qsoHash = new Hashtable();

		// total counters
		private int cntBox;
		private int cntCountries;
		private int cntContinent;
		private int cntQso;
		// raw counters - for speed debug only
		private int cntRAWBox;
		private int cntRAWQso;

		private ICtyEntity cty;

		public void Clear()
		{
			cntBox = 0;
			cntCountries = 0;
			cntContinent = 0;
			cntQso = 0;
			cntRAWBox = 0;
			cntRAWQso = 0;
			cty = null;
			callsignHash.Clear();
			countriesHash.Clear();
			continentHash.Clear();
			qsoHash.Clear();
		}

		public void Process(IActionBox actionBox)
		{
			if (actionBox == null)
				return;

			// Country and continent are looked up only on a callsign's first box, so repeat boxes
			// never recount them. A callsign with no CTY entity still counts as a box but adds no
			// country or continent.
			if (!this.callsignHash.ContainsKey(actionBox.Callsign))
			{
				this.cntBox++;
				this.callsignHash.Add(actionBox.Callsign, null);

				// filling prefix only for the 1-st occurrence of callsign
				this.cty = CTY.GetEntity(actionBox.Callsign);
				if (this.cty != null)
				{
					if (!countriesHash.ContainsKey(this.cty.Country))
					{
						this.cntCountries++;
						this.countriesHash.Add(this.cty.Country, null);
					}
					if (!this.continentHash.ContainsKey(this.cty.Continent))
					{
						this.cntContinent++;
						this.continentHash.Add(this.cty.Continent, null);
					}
				}
			}

			// filling contacts
			foreach (var qso in actionBox.QSO)
			{
				// Uniqueness relies on the QSO objects' own Equals and GetHashCode, as the
				// Hashtable uses them.
				if (!this.qsoHash.ContainsKey(qso))
				{
					this.cntQso++;
					this.qsoHash.Add(qso, null);
				}
			}

			// raw stat for debug
			this.cntRAWBox++;
			// Example: two boxes from one callsign with 3 and 2 QSOs give CntBox 1, CntRAWBox 2
			// and CntRAWQso 5.
			this.cntRAWQso += actionBox.QSO.Count;
		}

		public int CntBox { get { return this.cntBox; } }
		public int CntCountries { get { return this.cntCountries; } }
		public int CntContinent { get { return this.cntContinent; } }
		public int CntQso { get { return this.cntQso; } }

		public int CntRAWBox { get { return this.cntRAWBox; } }
		public int CntRAWQso { get { return this.cntRAWQso; } }
	}
}
