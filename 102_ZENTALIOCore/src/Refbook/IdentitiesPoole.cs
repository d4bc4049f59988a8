/*
 * Groups identities by the upper-cased first character of their prefix. For a callsign, it returns
 * the identity in the matching group with the highest positive relevance score.
 */
using System.Collections;
using System.Collections.Generic;

namespace ZENTALIO.Core.Refbook
{
    public class IdentitiesPoole
    {
        private Hashtable hIdentities;

        public IdentitiesPoole()
        {
            hIdentities = new Hashtable();
        }

        private string getKey( string value )
        {
            // The value must have at least one character.
            return value.Substring( 0, 1 ).ToUpper();
        }

        public void Add( IIdentity identity )
        {
            // An identity with a null or empty prefix is not stored and cannot be found.
            if( !string.IsNullOrEmpty( identity.Prefix ) )
            {
                string key = getKey( identity.Prefix );
                if( !hIdentities.ContainsKey( key ) )
                {
                    List<IIdentity> list = new List<IIdentity>();
                    list.Add( identity );
                    hIdentities[ key ] = list;
                }
                else
                {
                    ( (List<IIdentity>)hIdentities[ key ] ).Add( identity );
                }
            }
        }

        public IIdentity GetRelevanceIdentity( string callsign )
        {
            IIdentity result = null;
            string key = getKey( callsign );

            List<IIdentity> identities = hIdentities[ key ] as List<IIdentity>;
            if( identities != null )
            {
                // Only a score above 0 counts, and strict greater-than keeps the earliest of equal
                // scores. For example, scores 0, 3, 3 pick the second identity; all zeros give
                // null.
                int dist = 0;
                int mindist = 0;
                for( int a = 0; a < identities.Count; a++ )
                {
                    dist = identities[ a ].GetRelevance( callsign );
                    if( dist > mindist )
                    {
                        result = identities[ a ];
                        mindist = dist;
                    }
                }
            }

            return result;
        }
    }
}
