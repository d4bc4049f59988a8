using System;
using System.IO;
using System.Xml;

namespace ZENTALIO.Core.Refbook
{
	/// <summary>
	/// A reference book read from its data file beside the program on first use. Entities are
	/// found through the prefix of the callsign: the identity with the longest matching prefix
	/// decides the entity. Invalidate drops what was read, so the next use reads the file again.
	/// </summary>
	public abstract class Engine
	{
		private string fileName = string.Empty;
		private Entities entities = new Entities();
		private IdentitiesPoole poole;
		private bool loaded;

		public string FileName
		{
			get { return fileName; }
			set { fileName = value ?? string.Empty; }
		}

		protected Entities Entities
		{
			get { return entities; }
		}

		protected static string GetRefbookFileName(string name)
		{
			return Path.Combine(Path.GetDirectoryName(typeof(Engine).Assembly.Location), name);
		}

		protected void EnsureLoaded()
		{
			if (!loaded)
			{
				// Set first, so a broken file is not read again on every look-up.
				loaded = true;
				InternalLoadFromFile(FileName);
				poole = new IdentitiesPoole();
				for (int i = 0; i < entities.Count; i++)
				{
					if (entities[i].Identities == null) continue;
					foreach (IIdentity identity in entities[i].Identities)
					{
						poole.Add(identity);
					}
				}
				AfterLoad();
			}
		}

		protected virtual void AfterLoad()
		{
		}

		protected abstract void InternalLoadFromFile(string fileName);

		protected virtual void InternalSaveToFile(string fileName)
		{
		}

		public void SaveToFile(string fileName)
		{
			EnsureLoaded();
			InternalSaveToFile(fileName);
		}

		protected virtual void InternalInvalidate()
		{
			entities.Clear();
			poole = null;
			loaded = false;
		}

		public void Invalidate()
		{
			InternalInvalidate();
		}

		protected IIdentity GetRelevanceIdentity(string callsign)
		{
			if (string.IsNullOrEmpty(callsign))
				return null;
			EnsureLoaded();
			return poole.GetRelevanceIdentity(Callsign.GetEffectiveCallPfx(callsign));
		}

		protected IEntity GetEntity(string callsign)
		{
			IIdentity identity = GetRelevanceIdentity(callsign);
			if (identity == null || identity.Owner == null)
				return null;
			return identity.Owner.Owner;
		}

		/// <summary>
		/// Reads a book kept as &lt;root&gt; with &lt;Entity&gt; elements, each followed by its
		/// &lt;Identity Prefix="..."/&gt; elements. A missing file leaves the book empty.
		/// </summary>
		protected void LoadXml(string fileName, string root, Func<XmlTextReader, Entity> createEntity, Func<IIdentity> createIdentity)
		{
			FileInfo file = new FileInfo(fileName);
			if (!file.Exists)
				return;
			FileName = file.FullName;
			using (FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
			{
				XmlTextReader reader = new XmlTextReader(stream);
				reader.XmlResolver = null;
				reader.MoveToContent();
				if (!reader.IsStartElement(root))
					throw new Common.Exceptions.GuidedException(string.Format("Invalid XML structure of the {0} file", root));
				entities.Clear();
				Entity entity = null;
				while (reader.Read())
				{
					if (reader.IsStartElement("Entity"))
					{
						entity = createEntity(reader);
						entities.Add(entity);
					}
					else if (reader.IsStartElement("Identity") && entity != null)
					{
						Identity identity = (Identity)createIdentity();
						identity.Prefix = reader.GetAttribute("Prefix");
						entity.Identities.Add(identity);
					}
				}
			}
		}

		public virtual IInfo GetInfo()
		{
			EnsureLoaded();
			Info info = new Info();
			info.Entities = entities.Count;
			int identities = 0;
			for (int i = 0; i < entities.Count; i++)
			{
				if (entities[i].Identities != null)
					identities += entities[i].Identities.Count;
			}
			info.Identities = identities;
			if (entities.Count == 0)
				info.Diagnose = string.Format("File '{0}' not found or empty", FileName);
			return info;
		}
	}
}
