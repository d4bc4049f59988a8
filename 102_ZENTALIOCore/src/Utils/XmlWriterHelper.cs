/*
 * Builds an indented XML document in a memory stream through a single XmlTextWriter. Callers start
 * the document, nest start and end elements, and add attributes through the typed WriteAttribute
 * overloads, each of which ends in the string overload. They then call GetXml for the text.
 * Attributes must follow their start element before any content or child element, or the
 * XmlTextWriter throws.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ZENTALIO.Core.Utils
{
    /// <summary>
    /// Writes an indented UTF-8 XML document in memory, with typed attributes in the forms that
    /// XmlReaderHelper reads back.
    /// </summary>
    public class XmlWriterHelper
    {
        private MemoryStream stream = new MemoryStream();
        private XmlTextWriter xmlWriter;

        public XmlWriterHelper()
        {
            // UTF8Encoding(false) writes no byte order mark, so the text from GetXml doesn't begin
            // with U+FEFF.
            xmlWriter = new XmlTextWriter(stream, new UTF8Encoding(false));
            xmlWriter.Formatting = Formatting.Indented;
        }

        public void WriteStartDocument(bool standalone)
        {
            xmlWriter.WriteStartDocument(standalone);
        }

        public void WriteEndDocument()
        {
            xmlWriter.WriteEndDocument();
        }

        public void WriteStartElement(string name)
        {
            xmlWriter.WriteStartElement(name);
        }

        public void WriteEndElement()
        {
            xmlWriter.WriteEndElement();
        }

        public void WriteComment(string text)
        {
            xmlWriter.WriteComment(text);
        }

        public void WriteVersionAttribute(int version)
        {
            WriteAttribute("Version", version);
        }

        public void WriteAttribute(string name, string value)
        {
            // Null is written as an empty attribute rather than skipped, so the attribute is
            // always present in the output.
            xmlWriter.WriteAttributeString(name, value ?? string.Empty);
        }

        public void WriteAttribute(string name, bool value)
        {
            // XmlConvert writes "true" or "false" in lowercase, as XML Schema booleans require,
            // unlike bool.ToString, which gives "True".
            WriteAttribute(name, XmlConvert.ToString(value));
        }

        public void WriteAttribute(string name, int value)
        {
            WriteAttribute(name, XmlConvert.ToString(value));
        }

        public void WriteAttribute(string name, Guid value)
        {
            WriteAttribute(name, XmlConvert.ToString(value));
        }

        public void WriteAttribute(string name, Enum value)
        {
            // This writes the enum's name. A value with no single name gives a number, or a
            // comma-separated list for a [Flags] enum.
            WriteAttribute(name, value.ToString());
        }

        /// <summary>
        /// Writes the value in general date form with invariant rules, as GetAttributeDateTimeG
        /// reads it.
        /// </summary>
        public void WriteAttributeDateTimeG(string name, DateTime value)
        {
            // Invariant "G" text is the same whatever the machine's culture, so it parses back
            // alike everywhere. It carries no time zone, so DateTime.Kind is lost.
            WriteAttribute(name, value.ToString("G", System.Globalization.DateTimeFormatInfo.InvariantInfo));
        }

        public string GetXml()
        {
            // Flush moves the writer's buffered text into the stream, and ToArray copies the whole
            // stream whatever its position. WriteEndDocument isn't called here, so elements still
            // open stay unclosed in the result.
            xmlWriter.Flush();
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
