/*
 * Document window that wraps a FileViewControl filled to the form: it forwards commands,
 * properties, file name and closing to the control. The title shows the file name, with an
 * asterisk while there are unsaved changes. SetFileName sets the name, refreshes the title and
 * then opens the file. On closing with unsaved changes, unless the close is forced, the user is
 * asked whether to save.
 */
using System;
using System.Windows.Forms;
using ZENTALIO.Core.Base;
using ZENTALIO.Commands;
using ZENTALIO.Core.Project;
using Common.XForms;
using ZENTALIO.Core.Storage;
using ZENTALIO.Params;

namespace ZENTALIO.Views
{
	public class FileView : CustomFileView
	{
		private System.ComponentModel.IContainer components = null;

		#region Constructor & Destructor

		public FileView()
		{
			InitializeComponent();

			// Wiring is skipped in the designer, so there the control is neither docked nor
			// configured.
			if (!DesignMode)
			{
				fileViewControl.Dock = DockStyle.Fill;
				fileViewControl.ModifiedChanged += (c, e) => setText();

				fileViewControl.SetParams(ParamsFactory.GetParams(typeof(FileViewParams)));
				FormClosing += new FormClosingEventHandler(formClosingHandler);
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Process command

		public override void ProcessCommand(Command command)
		{
			fileViewControl.ProcessCommand(command);
			base.ProcessCommand(command);
		}

		#endregion

		#region Properties

		public override ICustomProperties PropertiesAdapter
		{
			get { return fileViewControl.PropertiesAdapter; }
		}

		#endregion

		#region Closing

		protected override void OnClosed(EventArgs e)
		{
			fileViewControl.Close();
			base.OnClosed(e);
		}

		#endregion

		#region File Name

		public override string FileName { get { return fileViewControl.FileName; } }

		public override System.IO.FileInfo FileInfo { get { return fileViewControl.FileInfo; } }

		public override void SetFileName(string fileName)
		{
			fileViewControl.SetFileName(fileName);
			setText();
			fileViewControl.Open();
		}
		
		private void setText()
		{
			if (fileViewControl.Modified)
			{
				// For example, a modified file Log.txt gives the title Log.txt*.
				Text = string.Format("{0}*", fileViewControl.FileInfo.Name);
			}
			else
			{
				Text = fileViewControl.FileInfo.Name;
			}
		}

		#endregion

		#region Modified changes evaluating


		private void formClosingHandler(object sender, FormClosingEventArgs e)
		{
			if (fileViewControl.Modified && !IsForcedClose())
			{
				var answer = Dialog.ConfirmDlg(string.Format(Properties.Resources.CustomFileView_msg_SaveChanges, fileViewControl.FileInfo.Name));
				if (answer == DialogResult.Yes)
				{
					fileViewControl.Save();
				}
				// Yes saves and then closes, No closes and drops the changes, and only Cancel
				// keeps the window open.
				e.Cancel = (answer == DialogResult.Cancel);
			}
		}

		#endregion

		private void InitializeComponent()
		{
			fileViewControl = new FileViewControl();
			SuspendLayout();
			// 
			// fileViewControl
			// 
			fileViewControl.Location = new System.Drawing.Point(12, 12);
			fileViewControl.Modified = false;
			fileViewControl.Name = "fileViewControl";
			fileViewControl.Size = new System.Drawing.Size(568, 352);
			fileViewControl.TabIndex = 0;
			// 
			// FileView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			ClientSize = new System.Drawing.Size(592, 379);
			Controls.Add(fileViewControl);
			Name = "FileView";
			Text = "FileView";
			ResumeLayout(false);
		}
		private FileViewControl fileViewControl;
	}
}
