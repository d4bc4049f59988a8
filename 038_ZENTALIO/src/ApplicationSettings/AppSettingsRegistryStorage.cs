/*
 * Saves application settings as one XML string value under the registry Settings subkey, and loads
 * them by deserializing that XML and assigning the result onto the caller's existing object.
 */
using Common.Registry;

namespace ZENTALIO.ApplicationSettings {
	#region decl
	//! Storage AppSettings via XML serialization in registry
	public class AppSettingsRegistryStorage : IAppSettingsStorage {

		public void Save(AppSettings settings) {
			using (IRegistryKey root = getRegistryKey())
				if (root != null)
					root.WriteString("ApplicationSettings", ToXml(settings));
		}

		public void Load(AppSettings settings) {
			// If no key is returned, nothing is read and the passed settings keep their values;
			// Save likewise writes nothing then.
			using (IRegistryKey root = getRegistryKey())
				if ( root != null )
					FromXml(settings, root.ReadString("ApplicationSettings", string.Empty));
		}

		private IRegistryKey getRegistryKey() {
			return Engine.Registry.GetApplicationKey().OpenSubKey("Settings"); 
		}

		public string ToXml(AppSettings settings) {
			return Core.Serialization.XMLSerializer.ToXml(settings);
		}

		public void FromXml(AppSettings settings, string xml) {
			AppSettings src = Core.Serialization.XMLSerializer.FromXml<AppSettings>(xml);
			settings.Assign(src);
		}
	}
	#endregion
}
