/*
 * Wraps an XmlTextReader over a stream and adds typed attribute readers that fall back to a
 * caller-supplied default. Callers move through nodes with Read and IsStartElement, then read
 * attributes of the current element. The typed overloads treat a missing or empty attribute as
 * absent and convert other text with XmlConvert, so badly formed values throw instead of falling
 * back. The string overload differs: it returns an empty attribute as an empty string.
 * GetVersionAttribute defaults to 1.
 */
using System;
using System.Xml;

namespace ZENTALIO.Core.Utils
{
    public class XmlReaderHelper
    {
        private XmlTextReader xmlReader;

        /// <summary>
        /// Creates a new instance of XmlReaderHelper
        /// </summary>
        public XmlReaderHelper(System.IO.Stream input)
        {
            xmlReader = new XmlTextReader(input);
            // With no resolver, the reader does not fetch external DTDs or entities that the
            // document refers to.
            xmlReader.XmlResolver = null;
        }

        /// <summary>
        /// Closes the underlying stream
        /// </summary>
        public void Close()
        {
            // Closing the reader also closes the stream passed to the constructor.
            xmlReader.Close();
        }

        /// <summary>
        /// Reads the next node
        /// </summary>
        /// <returns>True if node was read</returns>
        public bool Read()
        {
            return xmlReader.Read();
        }

        /// <summary>
        /// Determines whether the specified name is start element
        /// </summary>
        /// <param name="name">The name</param>
        /// <returns>
        /// 	<c>true</c> if the specified name is start element; otherwise, <c>false</c>.
        /// </returns>
        public bool IsStartElement(string name)
        {
            // XmlReader.IsStartElement first moves to content, skipping whitespace, comments and
            // processing instructions, so calling it can advance the reader.
            return xmlReader.IsStartElement(name);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty element.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is empty element; otherwise, <c>false</c>.
        /// </value>
        public bool IsEmptyElement
        {
            get
            {
                return xmlReader.IsEmptyElement;
            }
        }

        /// <summary>
        /// Gets the type of the node.
        /// </summary>
        /// <value>The type of the node.</value>
        public XmlNodeType NodeType
        {
            get
            {
                return xmlReader.NodeType;
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return xmlReader.Name;
            }
        }

        /// <summary>
        /// Gets the attribute value converted to required type
        /// </summary>
        /// <param name="localName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public bool GetAttribute(string localName, Boolean defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            // Both a missing and an empty attribute return the default.
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            else
                return convertToBoolean(valueAsString);
        }

        public DateTime GetAttribute(string localName, DateTime defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            else
                return convertToDateTime(valueAsString);
        }

        public DateTime GetAttributeDateTimeG(string localName, DateTime defaultValue)
        {
            // This goes through the string overload, so a missing attribute and an empty one both
            // end up returning defaultValue.
            string valueAsString = GetAttribute(localName);
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            // Unlike the XmlConvert-based overload, this parses general date formats with
            // invariant culture rules, for example "01/31/2020 10:00:00".
            return DateTime.Parse(valueAsString, System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }

        public decimal GetAttribute(string localName, decimal defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            else
                return convertToDecimal(valueAsString);
        }

        public Double GetAttribute(string localName, Double defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            else
                return convertToDouble(valueAsString);
        }

        public Single GetAttribute(string localName, Single defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            else
                return convertToSingle(valueAsString);
        }

        public int GetAttribute(string localName, int defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            else
                return convertToInt32(valueAsString);
        }

        public long GetAttribute(string localName, long defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            else
                return convertToInt64(valueAsString);
        }

        public Guid GetAttribute(string localName, Guid defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            if (string.IsNullOrEmpty(valueAsString))
                return defaultValue;
            else
                return convertToGuid(valueAsString);
        }

        public string GetAttribute(string localName, string defaultValue)
        {
            string value = xmlReader.GetAttribute(localName);
            // Only a missing attribute gives the default; an attribute present with an empty value
            // returns an empty string.
            if (value == null) return defaultValue;
            return value;
        }

        public string GetAttribute(string name)
        {
            return GetAttribute(name, string.Empty);
        }

        public Enum GetAttribute(string localName, Type type, Enum defaultValue)
        {
            string valueAsString = xmlReader.GetAttribute(localName);
            // An empty attribute is treated like a missing one and returns defaultValue.
            if (valueAsString == null || valueAsString == string.Empty)
                return defaultValue;
            else
                return convertToEnum(valueAsString, type);
        }

        private bool convertToBoolean(string value)
        {
            // XmlConvert accepts only "true", "false", "1" and "0", which is why the value is
            // lowercased before conversion.
            return XmlConvert.ToBoolean(value.ToLower());
        }

        private DateTime convertToDateTime(string value)
        {
            // The parsed value is converted to local time, so a UTC value such as
            // "2020-01-01T00:00:00Z" shifts by the machine's offset.
            return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local);
        }

        private decimal convertToDecimal(string value)
        {
            return XmlConvert.ToDecimal(value);
        }

        private Double convertToDouble(string value)
        {
            return XmlConvert.ToDouble(value);
        }

        private Single convertToSingle(string value)
        {
            return XmlConvert.ToSingle(value);
        }

        private Int32 convertToInt32(string value)
        {
            // XmlConvert uses invariant rules, so "1,000" throws a FormatException and values
            // beyond the Int32 range throw an OverflowException.
            return XmlConvert.ToInt32(value);
        }

        private Int64 convertToInt64(string value)
        {
            return XmlConvert.ToInt64(value);
        }

        private Guid convertToGuid(string value)
        {
            return XmlConvert.ToGuid(value);
        }

        private Enum convertToEnum(string value, Type type)
        {
            // The name match ignores case. A numeric string is accepted as the underlying value,
            // and an unknown name throws an ArgumentException.
            return (Enum)Enum.Parse(type, value, true);
        }

        #region Xml Version functions

        /// <summary>
        /// Gets version of xml
        /// </summary>
        /// <returns></returns>
        public int GetVersionAttribute()
        {
            // This reads the attribute named "Version" on the current element.
            string sver = xmlReader.GetAttribute("Version");
            int ver;
            // A missing, empty or non-integer value gives 1. For example, "2" returns 2, while
            // "v2" returns 1.
            if (!string.IsNullOrEmpty(sver) && int.TryParse(sver, out ver))
                return ver;
            return 1;
        }

        #endregion Xml Version functions
    }
}
