namespace ZENTALIO.Core.Refbook.CTY
{
    public interface ICtyEntity
    {
        /// <summary>
        /// CountryEn Name,	
        /// </summary>
        string Country { get; }

        /// <summary>
        /// Continent,
        /// https://ru.wikipedia.org/wiki/%D0%9A%D0%BE%D0%BD%D1%82%D0%B8%D0%BD%D0%B5%D0%BD%D1%82
        /// </summary>
        string Continent { get; }

        /// <summary>
        /// CQZone,
        /// </summary>
        string CQZone { get; }

        /// <summary>
        /// ITUZone,
        /// </summary>
        string ITUZone { get; }

        /// <summary>
        /// Latitude,
        /// </summary>
        string Latitude { get; }

        /// <summary>
        /// Longitude,	
        /// </summary>
        string Longitude { get; }

        /// <summary>
        /// TimeOffset,		
        /// </summary>
        string TimeOffset { get; }

        /// <summary>
        /// PrimaryPrefix,
        /// </summary>
        string PrimaryPrefix { get; }

        /// <summary>
        /// Applicability,		
        /// </summary>        
        bool IsWAE { get; }
        
        /// <summary>
        /// Compares country with another entity.
        /// </summary>
        bool IsSameCountry(ICtyEntity entity);       

        bool IsSameContinent( ICtyEntity entity );

        bool IsSameITUZone( ICtyEntity entity );
    }
}
