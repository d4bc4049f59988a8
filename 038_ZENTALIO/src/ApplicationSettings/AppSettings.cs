namespace ZENTALIO.ApplicationSettings
{
	/// <summary>
	/// A fresh instance has empty locations and checks for updates automatically.
	/// </summary>
	public class AppSettings
	{
		private string newProjectLocation = string.Empty;
		private bool autoCheckUpdates = true;
		private string downloadLocation = string.Empty;
		private string updateAddress = string.Empty;

		public string NewProjectLocation
		{
			get
			{
				return newProjectLocation;
			}
			set
			{
				newProjectLocation = value;
			}
		}

		public bool AutoCheckUpdates
		{
			get
			{
				return autoCheckUpdates;
			}
			set
			{
				autoCheckUpdates = value;
			}
		}

		public string DownloadLocation
		{
			get
			{
				return downloadLocation;
			}
			set
			{
				downloadLocation = value;
			}
		}


		/// <summary>
		/// Where the update check looks for updates.xml and the files it names; empty means the
		/// program's own update site.
		/// </summary>
		public string UpdateAddress
		{
			get
			{
				return updateAddress;
			}
			set
			{
				updateAddress = value;
			}
		}

		/// <summary>
		/// Copies all four values. A null source leaves this instance unchanged.
		/// </summary>
		public void Assign(AppSettings settings)
		{
			if (settings != null)
			{
				newProjectLocation = settings.NewProjectLocation;
				downloadLocation = settings.DownloadLocation;
				autoCheckUpdates = settings.AutoCheckUpdates;
				updateAddress = settings.UpdateAddress;
			}
		}

		public void Load()
		{
			AppSettingsStorage.Load(this);
		}

		public void Save()
		{
			AppSettingsStorage.Save(this);
		}

	}
}
