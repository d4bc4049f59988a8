using System.Windows.Forms;

namespace ZENTALIO.Views
{
	/// <summary>
	/// The window of a file that does not exist: it says so.
	/// </summary>
	public class FileNotFoundView : CustomFileView
	{
		private readonly Label label = new Label();

		public FileNotFoundView()
		{
			label.Dock = DockStyle.Fill;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Controls.Add(label);
		}

		public override void SetFileName(string fileName)
		{
			base.SetFileName(fileName);
			label.Text = string.Format(Properties.Resources.MainForm_RecentItem_FileNotFound, fileName);
		}
	}
}
