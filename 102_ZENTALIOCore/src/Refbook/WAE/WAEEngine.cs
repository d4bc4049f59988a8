/*
 * Loads and serves the WAE entity list from an XML refbook file, keyed by CTY primary prefix.
 * Contains, ToXml and GetInfo call the base class's EnsureLoaded before reading, and GetEntity
 * goes through Contains. InternalLoadFromFile fills both the ordered Entities list and the
 * case-insensitive htEntities lookup. ToXml writes the same structure back out, and GetInfo checks
 * each prefix against the CTY refbook.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;

using Common.Exceptions;


using ZENTALIO.Core.Utils;

using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.Core.Refbook.WAE
{
    internal class WAEEngine : Engine
    {
        /// <summary>
        /// Keyed by CTYPrimaryPrefix ignoring case, and filled together with Entities, which holds
        /// the same objects in file order.
        /// </summary>
        Hashtable htEntities = CollectionsUtil.CreateCaseInsensitiveHashtable();

        public WAEEngine()
        {
            FileName = GetRefbookFileName("wae.xml");
        }

        /// <summary>
        /// Contains runs first and loads the data; a null, empty or unknown prefix gives null.
        /// </summary>
        public WAEEntity GetEntity(string primaryPrefix)
        {
            if (Contains(primaryPrefix))
                return (WAEEntity)htEntities[primaryPrefix];
            else
                return null;
        }

        public bool Contains(string primaryPrefix)
        {
            // A null or empty prefix returns false without loading anything.
            if (!String.IsNullOrEmpty(primaryPrefix))
            {
                EnsureLoaded();
                return htEntities.Contains(primaryPrefix);
            }
            else
                return false;
        }


        protected override void AfterLoad()
        {
        }

        public string ToXml()
        {
            XmlTextWriter xw = null;
            MemoryStream ms = new MemoryStream();

            try
            {
                EnsureLoaded();
                // Encoding.UTF8 writes a byte order mark; the StreamReader below detects it and
                // drops it when reading back.
                xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.Formatting = Formatting.Indented;

                xw.WriteStartDocument(true);
                xw.WriteStartElement("WAE");
                xw.WriteAttributeString("Version", "1.0");

                xw.WriteComment(@"WAE Entities list. ZENTALIO.Net http://zentalio.example");
                xw.WriteComment(@"http://www.darc.de/referate/dx/fgddw.htm");

                xw.WriteStartElement("Entities");
                
                for (int i = 0; i < Entities.Count; i++)
                {
                    WAEEntity entity = (WAEEntity)Entities[i];
                    xw.WriteStartElement("Entity");
                    xw.WriteAttributeString("CTYPrimaryPrefix", entity.CTYPrimaryPrefix);
                    xw.WriteAttributeString("Prefix", entity.Prefix);
                    xw.WriteAttributeString("Land", entity.Land);
                    xw.WriteEndElement();
                }

                xw.WriteEndElement();

                xw.WriteEndElement();
                xw.WriteEndDocument();
            }
            finally
            {
                // Flush pushes the writer's buffered output into ms before the stream is rewound
                // and read.
                if (xw != null)
                    xw.Flush();
            }

            ms.Position = 0;
            StreamReader sr = new StreamReader(ms);
            return sr.ReadToEnd();
        }

        protected override void InternalLoadFromFile(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            // A missing file leaves FileName and the loaded entities unchanged.
            if (fi.Exists)
            {
                FileName = fi.FullName;

                FileStream fs = null;
                XmlTextReader xr = null;
                
                try
                {
                    fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                    xr = new XmlTextReader(fs);
                    // With no resolver, external references in the file are not fetched.
                    xr.XmlResolver = null;

                    // The two Reads expect a leading XML declaration; IsStartElement then skips
                    // whitespace and comments to reach the root.
                    xr.Read();
                    xr.Read();

                    if (xr.IsStartElement("WAE"))
                    {
                        // The lists are cleared only after the root checks out, so a wrong root
                        // keeps the old data and throws.
                        Entities.Clear();
                        htEntities.Clear();

                        WAEEntity entity = null;

                        while (xr.Read())
                        {
                            // Any Entity element below the root is taken, not only those under
                            // Entities.
                            if (xr.IsStartElement("Entity"))
                            {
                                entity = new WAEEntity();
                                entity.CTYPrimaryPrefix = xr.GetAttribute("CTYPrimaryPrefix");
                                entity.Prefix = xr.GetAttribute("Prefix");
                                entity.Land = xr.GetAttribute("Land");
                                Entities.Add(entity);
                                // Hashtable.Add throws on a repeated prefix, compared ignoring
                                // case, or on a missing CTYPrimaryPrefix, and leaves the lists
                                // partly filled.
                                htEntities.Add(entity.CTYPrimaryPrefix, entity);
                            }
                        }
                    }
                    else
                    {
                        throw new GuidedException(Properties.Resources.InvalidXMLStructureWAE);
                    }
                }
                finally
                {
                    if (xr != null)
                        xr.Close();
                    if (fs != null)
                        fs.Close();
                }
            }
        }

        public override IInfo GetInfo()
        {
            EnsureLoaded();
            Info info = new Info();
            info.Entities = htEntities.Count;
            // Entities and Identities both report the lookup count.
            info.Identities = htEntities.Count;

            string[] unknowns = getUnknowns();
            // Two unknown prefixes X and Y give "WAE prefixes [X, Y] not found in CTY"; a single
            // one uses "prefix".
            if (unknowns.Length > 0)
                info.Diagnose = String.Format("WAE prefix{0} [{1}] not found in CTY", unknowns.Length > 1 ? "es" : String.Empty, String.Join(", ", unknowns));
            return info;
        }

        private string[] getUnknowns()
        {
            List<string> list = new List<string>();

            for (int i = 0; i < Entities.Count; i++)
            {
                string prefix = ((WAEEntity)Entities[i]).CTYPrimaryPrefix;
                // Prefixes are checked in Entities order, so the message lists them in file order.
                if (!CTY.CTY.HasPrimaryPrefix(prefix))
                    list.Add(prefix);
            }
            return list.ToArray();
        }

    }
}
