/*
 * Reads the DXCC book through Engine.LoadXml, where each Entity element becomes a DxccEntity with
 * its Country and Continent attributes and each following Identity element becomes a DxccIdentity
 * holding one prefix. Look-ups go through the base engine, which loads the file on first use and
 * returns the entity whose identity has the longest prefix matching the effective call.
 */
using System.Xml;

namespace ZENTALIO.Core.Refbook.DXCC
{
	/// <summary>
	/// The DXCC list, read from dxcc.xml beside the program.
	/// </summary>
	public class DxccEngine : Engine
	{
		public DxccEngine()
		{
			FileName = GetRefbookFileName("dxcc.xml");
		}

		/// <summary>
		/// The 'as' cast gives null both when no identity matches and when the entity found is not
		/// a DxccEntity.
		/// </summary>
		public new DxccEntity GetEntity(string callsign)
		{
			return base.GetEntity(callsign) as DxccEntity;
		}

		protected override void InternalLoadFromFile(string fileName)
		{
			LoadXml(fileName, "DXCC", delegate(XmlTextReader reader)
			{
				DxccEntity entity = new DxccEntity();
				entity.Country = reader.GetAttribute("Country");
				entity.Continent = reader.GetAttribute("Continent");
				return entity;
			}, delegate { return new DxccIdentity(); });
		}
	}

	public class DxccEntity : Entity
	{
		private string country;
		private string continent;

		public string Country
		{
			get { return country ?? string.Empty; }
			set { country = value; }
		}

		public string Continent
		{
			get { return continent ?? string.Empty; }
			set { continent = value; }
		}

		public new DxccIdentity GetRelevanceIdentity(string callsign)
		{
			return base.GetRelevanceIdentity(callsign) as DxccIdentity;
		}
	}
}
