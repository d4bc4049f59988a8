/*
 * Base view for a document backed by a file on disk. SetFileName records the path, wraps it in a
 * FileInfo and shows the bare file name as the caption, and the path text itself serves as the
 * view's identity. The view also reports which editing, search and save commands it accepts.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using ZENTALIO.Commands;

namespace ZENTALIO.Views
{
	public class CustomFileView : CustomView, ICustomFileView
	{
		private string fileName;
		private System.IO.FileInfo fileInfo;
		private System.ComponentModel.IContainer components = null;
		
		public CustomFileView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public static string GetIdentity(string fileName)
		{
			// Identity is the path string unchanged, so differently spelled paths to one file give
			// different identities.
			return fileName;
		}

		public override string Identity
		{
            get{ return GetIdentity(FileName);}
		}

		public virtual string FileName
		{
			get
			{
				return fileName;
			}
		}

		public virtual FileInfo FileInfo
		{
			get
			{
				return fileInfo;
			}
		}

		public virtual void SetFileName(string fileName)
		{
			this.fileName = fileName;
			// FileInfo throws on a null, empty or malformed path, after fileName has already been
			// overwritten.
			this.fileInfo = new FileInfo(fileName);
			// Caption drops the directory: "C:\data\a.txt" shows as "a.txt".
			this.Text = this.FileInfo.Name;
		}

		public override bool IsSupportCommand(CommandKind kind)
		{
			// Any kind not listed here returns false.
			return kind == CommandKind.Copy ||
				   kind == CommandKind.Cut ||
				   kind == CommandKind.Paste ||
				   kind == CommandKind.SelectAll ||
				   kind == CommandKind.Save ||
				   kind == CommandKind.SaveAs ||
				   kind == CommandKind.Undo ||
				   kind == CommandKind.Redo ||
				   kind == CommandKind.Find ||
				   kind == CommandKind.FindNext ||
				   kind == CommandKind.FindReplace ||
				   kind == CommandKind.GoToLine ||
				   kind == CommandKind.Properties;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CustomFileView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(486, 302);
			this.Name = "CustomFileView";
			this.Text = "CustomFileView";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
