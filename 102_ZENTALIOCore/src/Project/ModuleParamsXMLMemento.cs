using System;
using System.IO;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Serialization;

namespace ZENTALIO.Core.Project {
	/// <summary>
	/// Represent a memento of module's params to save into XML-file.
	/// </summary>
	internal class ModuleParamsXMLMemento {
		/// <summary>
		/// Saves module params to file.
		/// </summary>
		/// <param name="fileName">Target file to save params.</param>
		/// <param name="actionParams">Source module params to save.</param>
		public static void SaveToFile(string fileName, IActionParams actionParams) {
			ModuleParamsXMLMemento memento = new ModuleParamsXMLMemento();
			string xml = memento.toXml(actionParams);
			// An empty serialization result writes nothing, so an existing file keeps its old
			// content instead of being truncated.
			if (!string.IsNullOrEmpty(xml)) {
				using (StreamWriter writer = new StreamWriter(fileName)) {
					writer.Write(xml);
				}
			}
		}

		/// <summary>
		/// Loads module params from file.
		/// </summary>
		/// <param name="fileName">Source file to load params.</param>
		/// <param name="actionParams">Target module parsm to load.</param>
		public static void LoadFromFile(string fileName, IActionParams actionParams) {
			FileInfo info = new FileInfo(fileName);
			// A missing file or a null target is a no-op, and the target keeps its current values.
			if (info.Exists && actionParams != null) {
				StreamReader reader = info.OpenText();
				string xml = reader.ReadToEnd();
				reader.Close();
				ModuleParamsXMLMemento memento = new ModuleParamsXMLMemento();
				// Deserializes to the runtime type of the target, so a derived params class loads
				// as itself.
				IActionParams loadedParams = memento.fromXml(xml, actionParams.GetType());
				if (loadedParams != null) {
					actionParams.Assign(loadedParams);
				}
			}
		}

		private string toXml(IActionParams actionParams) {
			return XMLSerializer.ToXml(actionParams);
		}

		private IActionParams fromXml(string xml, Type actionParamsType) {
			IActionParams actionParams = null;
			// Any deserialization failure yields null, so the caller skips Assign and the target
			// stays unchanged.
			try {
				actionParams = XMLSerializer.FromXml(xml, actionParamsType) as IActionParams;
			}
			catch {}
			return actionParams;
		}
	}
}
