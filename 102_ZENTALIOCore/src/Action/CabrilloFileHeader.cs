/*
 * Stores Cabrillo header tags in a lazily created Hashtable. The first value set for a tag is
 * kept, and a tag that was never set reads back as an empty string.
 */
using System.Collections;

namespace ZENTALIO.Core.Action
{
    public class CabrilloFileHeader
    {
        private Hashtable tags
        {
            get { return m_tags ?? ( m_tags = new Hashtable() ); }
        }

        private Hashtable m_tags;

        /// <summary>
        /// If the tag is already present, the call is ignored, so later header lines cannot
        /// overwrite an earlier value.
        /// </summary>
        public void SetTag( string tagName, string tagValue )
        {
            if( !tags.Contains( tagName ) )
                tags.Add( tagName, tagValue );
        }

        public string GetTag( string tagName )
        {
            return ( tags[ tagName ] as string ) ?? string.Empty;
        }

        private string callSign;

        public string CallSign
        {
            // The value is cached on first read. A call-sign tag set after that read does not
            // change what this returns.
            get { return callSign ?? ( callSign = GetTag( CabrilloTag.CALLSIGN ) ?? string.Empty ); }
        }
    }
}
