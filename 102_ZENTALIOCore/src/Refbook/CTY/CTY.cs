using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ZENTALIO.Core.Refbook.CTY
{
	/// <summary>
	/// The country file cty.dat beside the program, in its usual text form: each entity is a line
	/// "Country: CQ: ITU: Continent: Lat: Long: UTC offset: Primary prefix:" followed by its
	/// prefixes, separated by commas and ended by ";". A prefix written "=CALL" matches that
	/// callsign only, and may carry its own (CQ), [ITU], &lt;lat/long&gt;, {continent} and ~offset~.
	/// </summary>
	public static class CTY
	{
		static CtyEngine engine = new CtyEngine();

		public static string FileName
		{
			get { return engine.FileName; }
		}

		public static ICtyEntity GetEntity(string callsign)
		{
			return engine.GetEntity(callsign);
		}

		public static ICtyIdentity GetRelevanceIdentity(string callsign)
		{
			return engine.GetRelevanceIdentity(callsign);
		}

		public static bool HasPrimaryPrefix(string primaryPrefix)
		{
			return engine.HasPrimaryPrefix(primaryPrefix);
		}

		/// <summary>
		/// The version entry of the file: the exact callsign "VERyyyymmdd" that the file lists.
		/// </summary>
		public static ICtyVersion Version
		{
			get { return engine.GetVersion(); }
		}

		public static IInfo GetInfo()
		{
			return engine.GetInfo();
		}

		public static void Invalidate()
		{
			engine.Invalidate();
		}
	}

	public interface ICtyIdentity : IIdentity
	{
		bool IsExactCallsign { get; }
	}

	internal class CtyIdentity : Identity, ICtyIdentity
	{
		private bool isExactCallsign;
		private string cqZone;
		private string ituZone;
		private string latitude;
		private string longitude;
		private string continent;
		private string timeOffset;

		public bool IsExactCallsign
		{
			get { return isExactCallsign; }
		}

		/// <summary>
		/// An exact callsign is more relevant than any prefix of it.
		/// </summary>
		public override int GetRelevance(string callsign)
		{
			if (!isExactCallsign)
				return base.GetRelevance(callsign);
			return string.Equals(callsign, Prefix, StringComparison.OrdinalIgnoreCase) ? Prefix.Length + 100 : 0;
		}

		public bool HasOverride()
		{
			return cqZone != null || ituZone != null || latitude != null || continent != null || timeOffset != null;
		}

		public void Override(CtyEntity entity)
		{
			if (cqZone != null) entity.CQZone = cqZone;
			if (ituZone != null) entity.ITUZone = ituZone;
			if (latitude != null) entity.Latitude = latitude;
			if (longitude != null) entity.Longitude = longitude;
			if (continent != null) entity.Continent = continent;
			if (timeOffset != null) entity.TimeOffset = timeOffset;
		}

		/// <summary>
		/// Reads one entry of the prefix list, such as "=R100(17)[30]".
		/// </summary>
		internal static CtyIdentity Parse(string text)
		{
			CtyIdentity result = new CtyIdentity();
			if (text.StartsWith("="))
			{
				result.isExactCallsign = true;
				text = text.Substring(1);
			}
			int end = text.IndexOfAny("([<{~".ToCharArray());
			result.Prefix = end < 0 ? text : text.Substring(0, end);
			result.cqZone = between(text, '(', ')');
			result.ituZone = between(text, '[', ']');
			result.continent = between(text, '{', '}');
			result.timeOffset = between(text, '~', '~');
			string position = between(text, '<', '>');
			if (position != null)
			{
				string[] parts = position.Split('/');
				result.latitude = parts[0];
				result.longitude = parts.Length > 1 ? parts[1] : string.Empty;
			}
			return result;
		}

		private static string between(string text, char open, char close)
		{
			int start = text.IndexOf(open);
			if (start < 0) return null;
			int end = text.IndexOf(close, start + 1);
			return end < 0 ? null : text.Substring(start + 1, end - start - 1);
		}
	}

	internal class CtyVersion : ICtyVersion
	{
		private string raw;
		private ICtyEntity entity;

		public CtyVersion(string raw, ICtyEntity entity)
		{
			this.raw = raw;
			this.entity = entity;
		}

		public string Raw
		{
			get { return raw ?? string.Empty; }
		}

		public ICtyEntity Entity
		{
			get { return entity; }
		}

		public bool IsEmpty()
		{
			return entity == null || string.IsNullOrEmpty(raw);
		}
	}

	internal class CtyEngine : Engine
	{
		private CtyVersion version;

		public CtyEngine()
		{
			FileName = GetRefbookFileName("cty.dat");
		}

		/// <summary>
		/// The entity found for the callsign, with the overrides of its matching identity.
		/// </summary>
		public new ICtyEntity GetEntity(string callsign)
		{
			CtyIdentity identity = GetRelevanceIdentity(callsign);
			if (identity == null)
				return null;
			return ((CtyEntity)identity.Owner.Owner).GetOverride(identity);
		}

		public new CtyIdentity GetRelevanceIdentity(string callsign)
		{
			return base.GetRelevanceIdentity(callsign) as CtyIdentity;
		}

		public bool HasPrimaryPrefix(string primaryPrefix)
		{
			EnsureLoaded();
			for (int i = 0; i < Entities.Count; i++)
			{
				if (((CtyEntity)Entities[i]).PrimaryPrefix.Equals(primaryPrefix, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		public ICtyVersion GetVersion()
		{
			EnsureLoaded();
			return version ?? (version = new CtyVersion(null, null));
		}

		protected override void InternalInvalidate()
		{
			base.InternalInvalidate();
			version = null;
		}

		protected override void InternalLoadFromFile(string fileName)
		{
			if (!File.Exists(fileName))
				return;
			FileName = Path.GetFullPath(fileName);
			Entities.Clear();
			CtyEntity entity = null;
			StringBuilder prefixes = new StringBuilder();
			foreach (string line in File.ReadAllLines(FileName, Encoding.Default))
			{
				if (line.Trim().Length == 0)
					continue;
				if (entity == null)
				{
					string[] fields = line.Split(':');
					if (fields.Length < 8)
						continue;
					entity = new CtyEntity();
					entity.Country = fields[0].Trim();
					entity.CQZone = fields[1].Trim();
					entity.ITUZone = fields[2].Trim();
					entity.Continent = fields[3].Trim();
					entity.Latitude = fields[4].Trim();
					entity.Longitude = fields[5].Trim();
					entity.TimeOffset = fields[6].Trim();
					entity.PrimaryPrefix = fields[7].Trim().TrimStart('*');
					prefixes.Length = 0;
					continue;
				}
				prefixes.Append(line.Trim());
				if (line.TrimEnd().EndsWith(";"))
				{
					foreach (string text in prefixes.ToString().TrimEnd(';').Split(','))
					{
						if (text.Trim().Length == 0)
							continue;
						CtyIdentity identity = CtyIdentity.Parse(text.Trim());
						entity.Identities.Add(identity);
						if (identity.IsExactCallsign && identity.Prefix.StartsWith("VER", StringComparison.OrdinalIgnoreCase))
							version = new CtyVersion(identity.Prefix, entity);
					}
					Entities.Add(entity);
					entity = null;
				}
			}
		}
	}

	/// <summary>
	/// Areas made of CTY entities, named by their primary prefixes; North America is the continent NA.
	/// </summary>
	public static class Countries
	{
		private static readonly Dictionary<Area, string[]> areas = new Dictionary<Area, string[]>
		{
			{ Area.Russia, new string[] { "UA", "UA2", "UA9" } },
			{ Area.Russia_European, new string[] { "UA", "UA2" } },
			{ Area.Russia_Asiatic, new string[] { "UA9" } },
			{ Area.SNG, new string[] { "UA", "UA2", "UA9", "UR", "EU", "UN", "EX", "EY", "EZ", "UK", "ER", "EK", "4J", "4L" } },
			{ Area.ExUSSR, new string[] { "UA", "UA2", "UA9", "UR", "EU", "UN", "EX", "EY", "EZ", "UK", "ER", "EK", "4J", "4L", "LY", "YL", "ES" } },
			{ Area.Georgia, new string[] { "4L" } },
			{ Area.Belarus, new string[] { "EU" } },
			{ Area.Kazakhstan, new string[] { "UN" } },
			{ Area.Lithuania, new string[] { "LY" } },
			{ Area.Ukraine, new string[] { "UR" } },
			{ Area.Mongolia, new string[] { "JT" } },
			{ Area.UK, new string[] { "G", "GM", "GW", "GI", "GD", "GJ", "GU" } },
			{ Area.Greece, new string[] { "SV" } },
		};

		/// <summary>
		/// True when the CTY entity of the callsign belongs to the area; an unknown callsign
		/// belongs to none.
		/// </summary>
		public static bool IsArea(string callsign, Area area)
		{
			return IsArea(CTY.GetEntity(callsign), area);
		}

		public static bool IsArea(ICtyEntity entity, Area area)
		{
			if (area == Area.NorthAmerica)
				return entity != null && "NA".Equals(entity.Continent, StringComparison.OrdinalIgnoreCase);
			return entity != null && Array.IndexOf(areas[area], entity.PrimaryPrefix.ToUpperInvariant()) >= 0;
		}
	}
}
