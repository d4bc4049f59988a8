/*
 * A district with id and names that can be tested for equality with an FO value.
 */
using System;

namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    public interface IDistrict : IEquatable<FO>
    {
        int Id { get; }
        string Name { get; }
        string ShortName { get; }
    }
}
