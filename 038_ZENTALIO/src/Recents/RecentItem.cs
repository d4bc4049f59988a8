namespace ZENTALIO.Recents
{
	public class RecentItem
	{
		/// <summary>
		/// Name starts empty, so a new item never reports a null name.
		/// </summary>
		private string name = string.Empty;

		#region Constructor

		public RecentItem()
		{

		}

		#endregion

		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// Gets the display name
		/// </summary>
		/// <returns>The item's display name</returns>
		public virtual string GetDisplayName()
		{
			return this.name;
		}
	}

}
