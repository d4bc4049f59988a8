/*
 * Holds a district's id, name and short name; the name properties return an empty string instead
 * of null.
 */
using System;

namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    using System;

    class District : IDistrict, IEquatable<FO>
    {
        int id = 0;
        string name;
        string shortName;

        public District()
        {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name ?? string.Empty; }
            set { name = value; }
        }

        public string ShortName
        {
            get { return shortName ?? string.Empty; }
            set { shortName = value; }
        }

        /// <summary>
        /// Equal when Id matches the integer value of the given FO value; Name and ShortName play
        /// no part.
        /// </summary>
        public bool Equals(FO district)
        {
            return Id == (int)district;
        }
    }
}
