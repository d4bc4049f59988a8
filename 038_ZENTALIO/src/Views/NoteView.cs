/*
 * Opens a tournament note's file in a FileViewControl and keeps the window title as the file name,
 * with an asterisk while edits are unsaved; an unforced close asks whether to save.
 */
using System;
using System.Windows.Forms;
using ZENTALIO.Commands;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.Params;

namespace ZENTALIO.Views
{
	/// <summary>
	/// A note of the tournament, its text file in the editor; closing with unsaved edits asks
	/// to save them.
	/// </summary>
	public class NoteView : CustomTournamentItemView
	{
		private FileViewControl textViewControl;

		public NoteView()
		{
			textViewControl = new FileViewControl();
			textViewControl.Dock = DockStyle.Fill;
			textViewControl.Name = "textViewControl";
			Controls.Add(textViewControl);
			textViewControl.SetParams(ParamsFactory.GetParams(typeof(FileViewParams)));
			textViewControl.ModifiedChanged += (c, e) => setText();
			FormClosing += formClosingHandler;
		}

		public override void SetTournamentItem(ITournamentItem item)
		{
			base.SetTournamentItem(item);
			// Runs after the base, so the title the base takes from the item's name is replaced by
			// the file name in setText.
			textViewControl.SetFileName(TournamentStorage.GetPath(item));
			textViewControl.Open();
			setText();
		}

		public override ICustomProperties PropertiesAdapter
		{
			get { return textViewControl.PropertiesAdapter; }
		}

		public override void ProcessCommand(Command command)
		{
			// The editor sees the command before the base, which may force-close the view when the
			// note or its tournament is removed or closed.
			textViewControl.ProcessCommand(command);
			base.ProcessCommand(command);
		}

		protected override void OnClosed(EventArgs e)
		{
			textViewControl.Close();
			base.OnClosed(e);
		}

		private void setText()
		{
			Text = textViewControl.FileInfo.Name + (textViewControl.Modified ? "*" : string.Empty);
		}

		private void formClosingHandler(object sender, FormClosingEventArgs e)
		{
			// A forced close asks nothing and saves nothing; otherwise Yes saves and then closes,
			// No closes without saving, and Cancel keeps the view open.
			if (textViewControl.Modified && !IsForcedClose())
			{
				var answer = Forms.Dialog.ConfirmDlg(string.Format(Properties.Resources.CustomFileView_msg_SaveChanges, textViewControl.FileInfo.Name));
				if (answer == DialogResult.Yes)
					textViewControl.Save();
				e.Cancel = (answer == DialogResult.Cancel);
			}
		}
	}
}
