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
		/// Copies all three values. A null source leaves this instance unchanged.
		/// </summary>
		public void Assign(AppSettings settings)
		{
			if (settings != null)
			{
				newProjectLocation = settings.NewProjectLocation;
				downloadLocation = settings.DownloadLocation;
				autoCheckUpdates = settings.AutoCheckUpdates;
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
