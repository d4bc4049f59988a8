namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    public static class Regions
    {
        public static bool IsRegion(string callsign, RUS region)
        {
            IRegionEntity entity = Region.GetEntity(callsign);
            return IsRegion(entity, region);
        }

        /// <summary>
        /// A region of RUS is named as the entity of the book, with underscores for the spaces and
        /// hyphens ("Костромская область" is RUS.Костромская_область).
        /// </summary>
        public static bool IsRegion(IRegionEntity entity, RUS region)
        {
            // Comparison ignores case; a null entity is never any region.
            return entity != null && string.Equals(entity.Name.Replace(' ', '_').Replace('-', '_'), region.ToString(), System.StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsDistrict(string callsign, FO district)
        {
            IRegionEntity entity = Region.GetEntity(callsign);
            return IsDistrict(entity, district);
        }

        public static bool IsDistrict(IRegionEntity entity, FO district)
        {
            // A null entity is never in any district.
            return entity != null && entity.District.Equals(district);
        }
    }
}
