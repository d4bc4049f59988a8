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

		/// <summary>
		/// A new tournament has one of each setting, with their defaults: a period of one day,
		/// then the check and report settings.
		/// </summary>
		public Properties()
		{
			RoundsSetupGroup rounds = new RoundsSetupGroup();
			rounds.Name = RoundSetupItem.GetLabel();
			rounds.Childs.Add(new RoundSetupItem());
			Childs.Add(rounds);
			Childs.Add(new TimeDiffSetupItem());
			Childs.Add(new ApproveMissingSetupItem());
			Childs.Add(new ApprovePartnerMistakesSetupItem());
			Childs.Add(new DetectCallsignErrorSetupItem());
			Childs.Add(new ReportScoresSetupItem());
			Childs.Add(new ReportMembersSetupItem());
			Childs.Add(new ReportMissingFilesSetupItem());
			Childs.Add(new SmtpClientSetupItem());
		}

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
