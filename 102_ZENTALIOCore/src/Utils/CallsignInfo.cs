/*
 * Holds reference-book lookups for a callsign: DXCC, P150C and CTY entities, the WPX prefix and
 * the Russian region. They are filled by Load, which runs from the callsign constructor.
 */
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.DXCC;
using ZENTALIO.Core.Refbook.P150C;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Refbook.WPX;

namespace ZENTALIO.Core.Utils
{
    public class CallsignInfo
    {
        /// <summary>
        /// Leaves every lookup unset, with null entities and an empty prefix, until Callsign is set
        /// and Load is called.
        /// </summary>
        public CallsignInfo()
        {
            
        }

        public CallsignInfo(string callsign)
        {
            this.callsign = callsign;
            Load();
        }

        private DxccEntity dxcc;
        private P150cEntity p150c;
        private ICtyEntity cty;
        private IRegionEntity russiaRegion;
        private string callsign = string.Empty;
        private string wpxPrefix = string.Empty;

        public string Callsign
        {
            get { return callsign; }
            // Changing the callsign does not refresh the lookups; call Load afterwards.
            set { callsign = value; }
        }

        public DxccEntity DXCC
        {
            get { return dxcc; }
        }

        public P150cEntity P150C
        {
            get { return p150c; }
        }

        public ICtyEntity CTY
        {
            get { return cty; }
        }

        public IRegionEntity RussiaRegion
        {
            get { return russiaRegion; }
        }

        public string WPXPrefix
        {
            get { return wpxPrefix; }
        }

        public void Load()
        {
            // Each call replaces all five results from the current callsign.
            dxcc = Refbook.DXCC.DXCC.GetEntity( callsign );
            p150c = Refbook.P150C.P150C.GetEntity( callsign );
            cty = Refbook.CTY.CTY.GetEntity( callsign );
            wpxPrefix = Refbook.WPX.WPX.GetPrefix( callsign );
            russiaRegion = Refbook.RussiaRegion.Region.GetEntityWithCheck( callsign );
        }
    }
}
