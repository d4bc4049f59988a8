/*
 * Static facade that forwards each lookup to a single RegionEngine built in the static
 * constructor, so every caller shares its loaded data and Invalidate affects them all.
 */
namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    public class Region
    {
        /// <summary>
        /// Created once, when the type is first used; the static constructor runs before any member
        /// below can be called.
        /// </summary>
        static RegionEngine engine;

        static Region()
        {
            engine = new RegionEngine();
        }

        public static string FileName
        {
            get { return engine.FileName; }
        }

        public static IRegionEntity GetEntity(string callsign)
        {
            return engine.GetEntity(callsign);
        }

        public static IRegionEntity GetEntityWithCheck(string callsign)
        {
            return engine.GetEntityWithCheck(callsign);
        }

        public static IRegionEntity GetEntityByTwoLetter(string twoLetter)
        {
            return engine.GetEntityByTwoLetter(twoLetter);
        }

        public static IRegionIdentity GetRelevanceIdentity(string callsign)
        {
            return engine.GetRelevanceIdentity(callsign);
        }

        public static IInfo GetInfo()
        {
            return engine.GetInfo();
        }

        public static void Invalidate()
        {
            engine.Invalidate();
        }
    }
}
