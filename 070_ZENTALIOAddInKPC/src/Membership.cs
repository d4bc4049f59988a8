/*
 * Classifies a callsign and exchange for KPC scoring by looking up its CTY entity. That lookup
 * decides Russian versus DX, European versus Asian Russia, whether the station counts as H, and
 * whether the exchange is "KP". All flags are computed once in update and then only read through
 * properties. Referee builds one instance for the log owner, from the first QSO's sent exchange,
 * and one per QSO from the received call and exchange.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.KPC
{
    class Membership
    {
        private bool isEmpty;
        private bool isDX;
        private bool isRus;
        private bool isRusEU;
        private bool isH;
        private bool isKP;

        public Membership(IActionBox actionBox)
        {
            if (actionBox == null) return;
            // Only the first QSO's sent exchange is read; an empty log gives an empty exchange, so
            // IsKP ends up false.
            string exch = actionBox.QSO.Count > 0 ? actionBox.QSO[0].Fields.SentExch : "";
            update(actionBox.Callsign, exch);
        }

        public Membership(string callsign, string exch)
        {
            update(callsign, exch);
        }

        private void update(string callsign, string exch)
        {
            // Marked empty before the lookup, so an unknown callsign leaves IsEmpty true and every
            // other flag false.
            this.isEmpty = true;
            ICtyEntity cty = CTY.GetEntity(callsign);
            if (cty != null)
            {
                this.isRus = Countries.IsArea(cty, Area.Russia);
                this.isRusEU = this.isRus && Countries.IsArea(cty, Area.Russia_European);
                this.isDX = !this.isRus;
                // The comparison ignores case under the current culture, so "kp" and "Kp" also set
                // the flag.
                this.isKP = string.Equals(exch, "KP", StringComparison.CurrentCultureIgnoreCase);
                // H covers any North American entity, and a Russian call only when its region is
                // one of those listed in getIsRusH.
                this.isH = Countries.IsArea(cty, Area.NorthAmerica) || (this.isRus && getIsRusH(callsign));
                this.isEmpty = false;
            }
        }

        /// <summary>
        /// A callsign with no region entry returns false, so it never counts as H through this
        /// path.
        /// </summary>
        private bool getIsRusH(string callsign)
        {
            IRegionEntity region = Region.GetEntity(callsign);
            return region != null && (
                Regions.IsRegion(region, RUS.Архангельская_область) ||
                Regions.IsRegion(region, RUS.Брянская_область) ||
                Regions.IsRegion(region, RUS.Московская_область) ||
                Regions.IsRegion(region, RUS.Нижегородская_область) ||
                Regions.IsRegion(region, RUS.Новгородская_область) ||
                Regions.IsRegion(region, RUS.Псковская_область) ||
                Regions.IsRegion(region, RUS.Ростовская_область) ||
                Regions.IsRegion(region, RUS.Смоленская_область) ||
                Regions.IsRegion(region, RUS.Тверская_область) ||
                Regions.IsRegion(region, RUS.Тульская_область) ||
                Regions.IsRegion(region, RUS.Москва)
                );
        }

        /// <summary>
        /// Callers use this before scoring, so a missing or unclassified membership ends evaluation
        /// instead of producing a score.
        /// </summary>
        public static bool IsNullOrEmpty(Membership membership)
        {
            return membership == null || membership.IsEmpty;
        }

        public bool IsEmpty
        {
            get { return this.isEmpty; }
        }

        public bool IsRus
        {
            get { return this.isRus; }
        }

        public bool IsDX
        {
            get { return this.isDX; }
        }

        public bool IsRusEU
        {
            get { return this.isRusEU; }
        }

        /// <summary>
        /// Derived rather than stored: any Russian entity outside European Russia counts as Asian,
        /// so IsRusEU and IsRusAS never both hold.
        /// </summary>
        public bool IsRusAS
        {
            get { return this.IsRus && !this.isRusEU; }
        }

        public bool IsH
        {
            get { return this.isH; }
        }

        public bool IsKP
        {
            get { return this.isKP; }
        }
    }
}
