/*
 * A country-file entity holding the location data of a prefix as strings: country, continent,
 * zones, coordinates, time offset and primary prefix. GetRelevanceIdentity returns the identity
 * the base entity matches for a callsign. GetOverride returns this entity, or a changed copy when
 * that identity carries overrides. The comparison helpers match country, continent or ITU zone
 * ignoring case, and treat a null entity as different.
 */
namespace ZENTALIO.Core.Refbook.CTY
{
    using System;
    using ZENTALIO.Core.Base;

    internal class CtyEntity : Entity, ICtyEntity
    {
        private string country = string.Empty;
        private string continent = string.Empty;
        private string cqZone = string.Empty;
        private string ituZone = string.Empty;
        private string latitude = string.Empty;
        private string longitude = string.Empty;
        private string timeOffset = string.Empty;
        private string primaryPrefix = string.Empty;

        public CtyEntity()
        {
        }

        #region ICtyEntity members
        public CtyIdentity GetRelevanceIdentity(string callsign)
        {
            // Null when the base finds nothing or returns an identity of another type.
            return base.GetRelevanceIdentity(callsign) as CtyIdentity;
        }

        public string Country
        {
            get { return this.country; }
            set { this.country = value; }
        }

        public string Continent
        {
            get { return this.continent; }
            set { this.continent = value; }
        }

        public string CQZone
        {
            get { return this.cqZone; }
            set { this.cqZone = value; }
        }

        public string ITUZone
        {
            get { return this.ituZone; }
            set { this.ituZone = value; }
        }

        public string Latitude
        {
            get { return this.latitude; }
            set { this.latitude = value; }
        }

        public string Longitude
        {
            get { return this.longitude; }
            set { this.longitude = value; }
        }

        public string TimeOffset
        {
            get { return this.timeOffset; }
            set { this.timeOffset = value; }
        }

        public string PrimaryPrefix
        {
            get { return this.primaryPrefix; }
            set { this.primaryPrefix = value; }
        }

        public CtyEntity GetOverride(CtyIdentity identity)
        {
            CtyEntity result;
            // Overrides go onto a copy, so this instance keeps its values for other lookups.
            if (identity != null && identity.HasOverride())
            {
                result = new CtyEntity();
                result.country = this.Country;
                result.continent = this.Continent;
                result.cqZone = this.CQZone;
                result.ituZone = this.ITUZone;
                result.latitude = this.Latitude;
                result.longitude = this.Longitude;
                result.timeOffset = this.TimeOffset;
                result.primaryPrefix = this.PrimaryPrefix;

                // Override runs after every field is copied, so fields it does not touch keep this
                // entity's values.
                identity.Override(result);
            }
            else
            {
                result = this;
            }
            return result;
        }

        public bool IsWAE
        {
            // WAE membership is decided by the primary prefix alone. If an override changes
            // PrimaryPrefix, the copy can answer differently from the original.
            get { return ZENTALIO.Core.Refbook.WAE.WAE.Contains(this.PrimaryPrefix); }
        }

        public bool IsSameCountry(ICtyEntity entity)
        {
            // Compares the Country strings, not the entity references.
            return entity != null && this.Country.Equals(entity.Country, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsSameContinent(ICtyEntity entity)
        {
            return entity != null && this.Continent.Equals(entity.Continent, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsSameITUZone(ICtyEntity entity)
        {
            return entity != null && this.ITUZone.Equals(entity.ITUZone, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
