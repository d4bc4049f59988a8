/*
 * Stores a region's name, primary prefix, district, two-letter code and continent, with string
 * getters returning empty instead of null. Comparisons with RUS and FO values are passed to
 * Regions checks.
 */
using System;

namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    internal class RegionEntity : Entity, IRegionEntity, IEquatable<RUS>, IEquatable<FO>
    {
        private string name;

        private string primaryPrefix;

        private IDistrict district;

        private string twoLetter;

        private string continent;

        public RegionEntity()
        {
        }

        public IRegionIdentity GetRelevanceIdentity(string draftCallsign)
        {
            // The as cast gives null instead of throwing when the base result is not an
            // IRegionIdentity.
            return base.GetRelevanceIdentity(draftCallsign) as IRegionIdentity;
        }

        public string Name
        {
            get { return name ?? string.Empty; }
            set { name = value; }
        }

        public string PrimaryPrefix
        {
            get { return primaryPrefix ?? string.Empty; }
            set { primaryPrefix = value; }
        }

        public IDistrict District
        {
            // The first read stores a new District, so later reads return that same instance;
            // assigning null makes the next read create another.
            get { return district ?? (district = new District()); }
            set { district = value; }
        }

        public string TwoLetter
        {
            get { return twoLetter ?? string.Empty; }
            set { twoLetter = value; }
        }

        public string Continent
        {
            get { return continent ?? string.Empty; }
            set { continent = value; }
        }

        public bool Equals(RUS region)
        {
            return Regions.IsRegion(this, region);
        }

        public bool Equals(FO district)
        {
            return Regions.IsDistrict(this, district);
        }
    }
}
