using System;

namespace ZENTALIO.Core.Project
{
	/// <summary>
	/// Найденный по позывному участник
	/// </summary>
	public class FindMemberItem
	{
		private string callsign = null;
		/// <summary>
		/// Stays Guid.Empty until a value is set.
		/// </summary>
		private Guid itemUid = Guid.Empty;
		private string folder = null;

		/// <summary>
		/// Псевдоним (позывной индивидуального участника или название коллективного)
		/// </summary>
		public string Callsign
		{
			// Returns an empty string instead of null, so callers can compare or display it
			// without a null check.
			get { return callsign == null ? string.Empty : callsign; }
			set { callsign = value; }
		}

		/// <summary>
		/// Каталог, в который входит участник
		/// </summary>
		public string Folder
		{
			get { return folder == null ? string.Empty : folder; }
			set { folder = value; }
		}

		/// <summary>
		/// Уникальный идентификатор элемента
		/// </summary>
		public Guid ItemUid
		{
			get { return itemUid; }
			set { itemUid = value; }
		}
	}
}
