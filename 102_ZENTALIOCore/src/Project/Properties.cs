using ZENTALIO.Core.Base;
using ZENTALIO.Core.Setup;

namespace ZENTALIO.Core.Project
{
	/// <summary>
	/// The tournament's settings, kept in properties.xml in their own folder.
	/// </summary>
	public class Properties : SetupGroup, IRelativeFolderItem
	{
		private string folder;

		public string Folder
		{
			get { return folder ?? "Properties"; }
			set { folder = value; }
		}

		/// <summary>
		/// Takes the values of the given elements into the settings.
		/// </summary>
		public void Update(SetupElements elements)
		{
			Childs.Update(elements);
		}
	}
}
