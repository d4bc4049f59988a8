/*
 * Reads the P150C book through Engine.LoadXml, turning each Entity element into a P150cEntity and
 * each Identity element into a P150cIdentity, so look-ups use the same longest-prefix rule as the
 * other books.
 */
using System.Xml;

namespace ZENTALIO.Core.Refbook.P150C
{
	/// <summary>
	/// The P150C list, read from p150c.xml beside the program.
	/// </summary>
	public class P150cEngine : Engine
	{
		public P150cEngine()
		{
			FileName = GetRefbookFileName("p150c.xml");
		}

		public new P150cEntity GetEntity(string callsign)
		{
			return base.GetEntity(callsign) as P150cEntity;
		}

		protected override void InternalLoadFromFile(string fileName)
		{
			LoadXml(fileName, "P150C", delegate(XmlTextReader reader)
			{
				P150cEntity entity = new P150cEntity();
				// GetAttribute returns null for a missing attribute, so each field is stored as
				// empty instead.
				entity.Name = reader.GetAttribute("Name") ?? string.Empty;
				entity.Continent = reader.GetAttribute("Continent") ?? string.Empty;
				entity.Comment = reader.GetAttribute("Comment") ?? string.Empty;
				return entity;
			}, delegate { return new P150cIdentity(); });
		}
	}
}
