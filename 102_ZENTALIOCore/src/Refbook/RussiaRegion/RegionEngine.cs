/*
 * Loads Russian region entities from an XML refbook and finds a region from a callsign by its
 * first digit and the character after it. District, Entity and Identity elements fill the base
 * Entities list. A lazily built two-letter pool serves lookups by TwoLetter code, and
 * InternalInvalidate drops that pool so it is rebuilt after the next load. GetEntityWithCheck
 * first requires the callsign to fall in the CTY Russia area before doing the prefix lookup.
 */
#region

using System;
using System.IO;
using System.Xml;
using Common.Exceptions;
using ZENTALIO.Core.Properties;
using ZENTALIO.Core.Setup;

#endregion

namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    class RegionEngine : Engine
    {
        /// <summary>
        /// Built on the first two-letter lookup from the current Entities; null means not built
        /// yet.
        /// </summary>
        private RegionTwoLettersPoole twoLettersPoole;
        
        public RegionEngine()
        {
            // Default file name resolved through GetRefbookFileName; InternalLoadFromFile replaces
            // it with the full path of a file that exists.
            FileName = GetRefbookFileName("russia_region.xml");
        }

		/// <summary>
		/// Returns the first digit that is not the last character, together with the character
		/// after it: "UA3ABC" gives "3A" and "RA9XYZ" gives "9X". A null or empty callsign, one
		/// without digits, or one whose only digit is last, such as "R9", returns an empty string.
		/// </summary>
		private string getRussiaRegionPfx(string callsign)
		{
            if (!String.IsNullOrEmpty(callsign))
            {
                for (int i = 0; i < callsign.Length; ++i)
                {
                    if (Char.IsDigit(callsign, i) && i < callsign.Length - 1)
                    {
                        return callsign.Substring(i, 2);
                    }
                }
            }
            return String.Empty;
		}

        protected override void InternalInvalidate ()
        {
            base.InternalInvalidate();
            // The pool is dropped so the next GetEntityByTwoLetter rebuilds it from the freshly
            // loaded entities.
            if (twoLettersPoole != null)
            {
                twoLettersPoole.Clear();
            }
            twoLettersPoole = null;
        }

        public RegionEntity GetEntity (string draftCallsign)
        {
            string pfx = getRussiaRegionPfx(draftCallsign);
            // Callsigns without a usable digit pair give null without consulting the base lookup.
            if (String.IsNullOrEmpty(pfx))
            {
                return null;
            }
            return base.GetEntity(pfx) as RegionEntity;
        }

        public RegionEntity GetEntityByTwoLetter (string twoLetter)
        {
            // Entities are loaded before the pool is built, since the pool is filled from Entities
            // once and reused until Invalidate.
            EnsureLoaded();
            ensureTwoLettersPoole();

            return twoLettersPoole.GetEntity(twoLetter);
        }

        private void ensureTwoLettersPoole ()
        {
            if (twoLettersPoole == null)
            {
                twoLettersPoole = new RegionTwoLettersPoole(Entities);
            }
        }

		public RegionEntity GetEntityWithCheck(string draftCallsign)
		{
            // Returns null for callsigns outside the CTY Russia area, so digit pairs from other
            // countries' callsigns are never looked up.
            if (!CTY.Countries.IsArea(draftCallsign, CTY.Area.Russia))
            {
                return null;
            }
            return GetEntity(draftCallsign);
        }

        public RegionIdentity GetRelevanceIdentity (string callsign)
        {
            // Uses the same digit-pair prefix as GetEntity. It returns null when there is no
            // prefix or when the base identity is not a RegionIdentity.
            string pfx = getRussiaRegionPfx(callsign);
            if (String.IsNullOrEmpty(pfx))
            {
                return null;
            }
            return base.GetRelevanceIdentity(pfx) as RegionIdentity;
        }

        protected override void InternalLoadFromFile(string fileName)
        {
            FileInfo file = new FileInfo(fileName);
            // A file that does not exist returns silently, leaving FileName and the loaded
            // entities unchanged.
            if (!file.Exists)
            {
                return;
            }
            FileName = file.FullName;

            FileStream stream = null;
            XmlTextReader reader = null;
            try
            {
                // load base
                stream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                reader = new XmlTextReader(stream);
                // With no resolver, external resources referenced by the document are not fetched.
                reader.XmlResolver = null;
                // Two reads advance past the leading nodes. IsStartElement then moves to the next
                // content node and requires it to be RussiaRegions; otherwise a GuidedException is
                // thrown before Entities is touched.
                reader.Read();
                reader.Read();

                if (reader.IsStartElement("RussiaRegions"))
                {
                    // read entities
                    Entities.Clear();
                    RegionEntity entity = null;
                    District district = null;
                    while (reader.Read())
                    {
                        // A District opens a group: entities read before its end tag get this
                        // district, and entities outside any District get null.
                        if (reader.IsStartElement("District"))
                        {
                            district = new District();
                            // XmlConvert.ToInt32 throws when Id is absent or not an integer. That
                            // aborts the load, leaving only the entities read so far.
                            district.Id = XmlConvert.ToInt32(reader.GetAttribute("Id"));
                            district.Name = reader.GetAttribute("Name");
                            district.ShortName = reader.GetAttribute("ShortName");
                        }
                        else if (reader.IsStartElement("Entity"))
                        {
                            entity = new RegionEntity();
                            entity.Name = reader.GetAttribute("Name");
                            entity.PrimaryPrefix = reader.GetAttribute("PrimaryPrefix");
                            entity.TwoLetter = reader.GetAttribute("TwoLetter");
                            entity.Continent = reader.GetAttribute("Continent");
                            entity.District = district;
                            Entities.Add(entity);
                        }
                        else if (reader.IsStartElement("Identity"))
                        {
                            // Each Identity attaches to the most recently read Entity, even across
                            // District boundaries; an Identity before any Entity is dropped.
                            RegionIdentity identity = new RegionIdentity();
                            identity.Prefix = reader.GetAttribute("Prefix");
                            if (entity != null)
                            {
                                entity.Identities.Add(identity);
                            }
                        }
                        else if (reader.NodeType == XmlNodeType.EndElement && reader.Name.Equals("District"))
                        {
                            district = null;
                        }
                    }
                } 
                else {
					throw new GuidedException(Resources.InvalidXMLStructureRussiaRegions);
				}
			}
			finally
			{
				// The reader and stream are closed in the finally block whether the load finishes
				// or throws.
				if (reader != null)
				{
					reader.Close();
				}
				if (stream != null)
				{
					stream.Close();
				}
			}
        }

        protected override void InternalSaveToFile(string fileName)
        {
            throw new Exception("Not realised SaveToFile");
        }
    }
}
