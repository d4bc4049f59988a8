/*
 * Converts objects to XML strings and back with XmlSerializer. SerializerFactory builds one
 * serializer per type and caches it in a locked static table, so repeated calls for the same type
 * reuse that instance.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using System.IO;
using System.Collections;

namespace ZENTALIO.Core.Serialization
{
    public class XMLSerializer
    {
		/// <summary>
		/// Serializes an object to an XML string.
		/// </summary>
		/// <param name="obj">Object to serialize to the string.</param>
		/// <returns>The result xml string.</returns>
        public static string ToXml(object obj)
        {
			// A null object gives an empty string, and FromXml turns an empty string back into a
			// default value, so the two ends agree on "nothing".
			if (obj == null)
				return string.Empty;

			System.Xml.Serialization.XmlSerializer xmlSerializer = SerializerFactory.GetSerializer(obj.GetType());
			StringBuilder sb = new StringBuilder();
			StringWriter sw = new StringWriter(sb, CultureInfo.InvariantCulture);
			// An XmlSerializerNamespaces holding only an empty prefix stops the serializer from
			// adding its default xsi and xsd namespace declarations to the root element.
			xmlSerializer.Serialize(sw, obj, new XmlSerializerNamespaces(new XmlQualifiedName[] { new XmlQualifiedName(string.Empty) }));
			return sb.ToString();
        }

        public static T FromXml<T>(string xml)
        {
			// Null or empty input returns default(T): null for reference types, 0 for an int.
			if (string.IsNullOrEmpty(xml))
				return default(T);

			StringReader sr = new StringReader(xml);
			System.Xml.Serialization.XmlSerializer ser = SerializerFactory.GetSerializer(typeof(T));
            return (T)ser.Deserialize(sr);
        }

		public static object FromXml(string xml, Type type)
		{
			if (string.IsNullOrEmpty(xml))
				return null;

			StringReader sr = new StringReader(xml);
			System.Xml.Serialization.XmlSerializer ser = SerializerFactory.GetSerializer(type);
			return ser.Deserialize(sr);
		}
    }

    class SerializerFactory
    {
		/// <summary>
		/// Keyed by the type's full name, so every call for the same type name gets back the
		/// serializer built first.
		/// </summary>
		private static Hashtable hash = new Hashtable();
        public static System.Xml.Serialization.XmlSerializer GetSerializer(Type type)
        {
			System.Xml.Serialization.XmlSerializer result = null;

			// if serializer is found in the cache, return it.
			// else construct the serializer & put it in the cache
			lock (hash)
			{
				// The lookup and the insert run under one lock, so two threads asking for a new
				// type cannot both build and store a serializer for it.
				result = hash[type.FullName] as System.Xml.Serialization.XmlSerializer;

				if (result == null)
				{
					result = new System.Xml.Serialization.XmlSerializer(type);
					hash[type.FullName] = result;
				}
			}

			return result;
        }
    }
}
