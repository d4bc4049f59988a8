/*
 * A Russian region entry with name, primary prefix, district, two-letter code and continent,
 * equatable with RUS and FO values.
 */
using System;

namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    public interface IRegionEntity : IEquatable<RUS>, IEquatable<FO>
    {
        string Name { get; } 
        string PrimaryPrefix { get; } 
        IDistrict District { get; }
        string TwoLetter { get; }
        string Continent { get; }
    }
}
