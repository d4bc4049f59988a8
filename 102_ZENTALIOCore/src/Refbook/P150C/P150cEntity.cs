/*
 * Reference-book entity carrying a name, continent and comment, each starting as an empty string
 * rather than null.
 */
#region

using System;

#endregion

namespace ZENTALIO.Core.Refbook.P150C
{
    public class P150cEntity : Entity
    {
        private string name = String.Empty;
        private string continent = String.Empty;
        private string comment = String.Empty;

        public P150cEntity()
        {
        }

        /// <summary>
        /// Hides the base method and narrows its result; the as cast yields null when the base
        /// returns no identity or an identity that is not a P150cIdentity.
        /// </summary>
        public P150cIdentity GetRelevanceIdentity(string callsign)
        {
            return base.GetRelevanceIdentity(callsign) as P150cIdentity;
        }

        #region Propertyes

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public string Continent {
            get { return continent; }
            set { continent = value; }
        }

        public string Comment {
            get { return comment; }
            set { comment = value; }
        }

        #endregion
    }
}
