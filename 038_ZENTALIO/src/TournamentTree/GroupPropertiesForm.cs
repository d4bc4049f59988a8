/*
 * Adds folder and description editors to the common tab of the base properties form, loads them
 * from the edited CustomGroup, and writes them back trimmed. The folder text also becomes the
 * group's name, and validation flags a blank folder.
 */
using System.Drawing;
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	/// <summary>
	/// Asks for a new folder's name and description; the folder name is required.
	/// </summary>
	public class GroupPropertiesForm : ZENTALIO.Forms.ObjectPropertiesForm
	{
		private DevExpress.XtraEditors.LabelControl labelControlFolder;
		private DevExpress.XtraEditors.TextEdit textEditFolder;
		private DevExpress.XtraEditors.LabelControl labelControlDescription;
		private DevExpress.XtraEditors.MemoEdit memoEditDescription;

		public GroupPropertiesForm()
		{
			this.labelControlFolder = new DevExpress.XtraEditors.LabelControl();
			this.textEditFolder = new DevExpress.XtraEditors.TextEdit();
			this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
			this.memoEditDescription = new DevExpress.XtraEditors.MemoEdit();
			this.labelControlFolder.AutoSize = true;
			this.labelControlDescription.AutoSize = true;
			this.labelControlFolder.Text = "Folder:";
			this.labelControlFolder.Location = new Point(12, 12);
			this.textEditFolder.Location = new Point(12, 30);
			this.textEditFolder.Width = 300;
			this.textEditFolder.Name = "textEditFolder";
			this.labelControlDescription.Text = "Description:";
			this.labelControlDescription.Location = new Point(12, 60);
			this.memoEditDescription.Location = new Point(12, 78);
			this.memoEditDescription.Size = new Size(300, 80);
			this.memoEditDescription.Name = "memoEditDescription";
			this.tabPageCommon.Controls.Add(this.labelControlFolder);
			this.tabPageCommon.Controls.Add(this.textEditFolder);
			this.tabPageCommon.Controls.Add(this.labelControlDescription);
			this.tabPageCommon.Controls.Add(this.memoEditDescription);
			// Validating fires when the folder box loses focus; text made only of spaces counts as
			// empty, so "  " is rejected just like "".
			this.textEditFolder.Validating += delegate
			{
				this.Validator.CheckControl(this.textEditFolder, this.textEditFolder.Text.Trim().Length == 0, "Enter the folder name.");
			};
		}

		private CustomGroup Group
		{
			// The cast throws if the form edits an object other than a CustomGroup.
			get { return (CustomGroup)this.ObjectInstance; }
		}

		protected override void doLoadControls()
		{
			// Values are shown as stored; trimming happens only on apply.
			this.textEditFolder.Text = Group.Folder;
			this.memoEditDescription.Text = Group.Description;
		}

		protected override void doApplyControls()
		{
			Group.Folder = this.textEditFolder.Text.Trim();
			// Name follows the trimmed folder, so a folder entered as " Group A " gives both
			// Folder and Name "Group A".
			Group.Name = Group.Folder;
			Group.Description = this.memoEditDescription.Text.Trim();
		}
	}
}
