/*
 * Tabbed window for a tournament member. The File tab holds the editable text of the member's
 * file. The Parse, Claim, Protocol and UBN tabs hold data controls that are built in code and
 * reload from that text whenever their tab is selected. Commands can first switch to the tab they
 * belong to, then go to the active tab's control; the properties adapter also follows the active
 * tab. SetTournamentItem binds the item, points the editor at its stored file and opens it.
 * Go-to-QSO, QSO statistics and sort-by-time parse the file text through the tournament's action
 * site.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Common.XForms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ZENTALIO.Commands;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.EventLog;
using ZENTALIO.Params;

namespace ZENTALIO.Views
{
	public class MemberView : CustomTournamentItemView
	{
		private System.ComponentModel.IContainer components = null;
		
		#region Constructor & Destructor
		
		public MemberView()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				xtraTabControl.Dock = DockStyle.Fill;

				fileViewControl.Dock = DockStyle.Fill;
				// Selects the File tab and focuses the editor.
				viewPage = MemberViewPage.File;

				fileViewControl.ModifiedChanged += (c, e) => setText();
				// Editing the encoding in the editor's properties writes it back to the member and
				// marks the tournament modified.
				fileViewControl.PropertiesChanged += (c, e) => propertiesChanged();
				fileViewControl.SetHolder(this);
				fileViewControl.SetParams(ParamsFactory.GetParams(typeof(FileViewParams)));

				// The four data controls are created here rather than in InitializeComponent, and
				// each gets this view as its holder. Claim, Protocol and UBN get the text view
				// params; the Parse control is given none.
				parseViewControl = getDataViewControl();
				parseViewControl.Dock = DockStyle.Fill;
				xtraTabPageParse.Controls.Add(parseViewControl);

				claimViewControl = getClaimViewControl();
				claimViewControl.Dock = DockStyle.Fill;
				xtraTabPageClaim.Controls.Add(claimViewControl);
				claimViewControl.SetParams(ParamsFactory.GetParams(typeof(TextViewParams)));

				prtViewControl = getProtocolViewControl();
				prtViewControl.Dock = DockStyle.Fill;
				xtraTabPageProtocol.Controls.Add(prtViewControl);
				prtViewControl.SetParams(ParamsFactory.GetParams(typeof(TextViewParams)));

				ubnViewControl = getUbnViewControl();
				ubnViewControl.Dock = DockStyle.Fill;
				xtraTabPageUBN.Controls.Add(ubnViewControl);
				ubnViewControl.SetParams(ParamsFactory.GetParams(typeof(TextViewParams)));

				FormClosing += new FormClosingEventHandler(formClosingHandler);
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Supported commands

		public override bool IsSupportCommand(CommandKind kind)
		{
			// Send by e-mail is offered only on the Claim, Protocol and UBN tabs; every other
			// command kind is decided by the base.
			return (kind == CommandKind.SendByEMail) ? canSendByEMail() : base.IsSupportCommand(kind);
		}

		private bool canSendByEMail()
		{
			return viewPage == MemberViewPage.Claim ||
			       viewPage == MemberViewPage.Protocol ||
			       viewPage == MemberViewPage.UBN;
		}

		#endregion

		#region Process command

		public override void ProcessCommand(Command command)
		{
			// Compile and the Create commands first switch to their own tab, so the switch below
			// routes them to that tab's control.
			if (command.Kind == CommandKind.Compile && viewPage != MemberViewPage.Parse)
			{
				viewPage = MemberViewPage.Parse;
			}
			else if (command.Kind == CommandKind.CreateClaim && viewPage != MemberViewPage.Claim)
			{
				viewPage = MemberViewPage.Claim;
			}
			else if (command.Kind == CommandKind.CreateProtocol && viewPage != MemberViewPage.Protocol)
			{
				viewPage = MemberViewPage.Protocol;
			}
			else if (command.Kind == CommandKind.CreateUbn && viewPage != MemberViewPage.UBN)
			{
				viewPage = MemberViewPage.UBN;
			}
			else if (command.Kind == CommandKind.FileInvalidate)
			{
				var params_ = command as CommandFileInvalidate;
				// Reloads the editor only when the invalidated file is the one shown here; the
				// names are compared with case-sensitive string equality.
				if (params_ != null && fileViewControl.FileName.Equals(params_.FileName)) fileViewControl.ReloadFile();
			}
			else if (command.Kind == CommandKind.QSOStatistics)
			{
				// Statistics run whatever tab is active, and the command still goes on to the
				// active control.
				handleQSOStatistics();
			}
			
			// The command then goes only to the active tab's control, and after that to the base
			// view in every case.
			switch (viewPage)
			{
				case MemberViewPage.File:
					// Go-to-QSO and sort by time are handled here only on the File tab, before the
					// editor sees the command.
					if (command.Kind == CommandKind.GoToQSO)
					{
						handleGoToQSO(command as CommandGoToQSO);
					}
					else if (command.Kind == CommandKind.SortQSOByTime)
					{
						handleSortQSOByTime();
					}
					fileViewControl.ProcessCommand(command);
					break;
				case MemberViewPage.Parse:
					parseViewControl.ProcessCommand(command);
					break;
				case MemberViewPage.Claim:
					claimViewControl.ProcessCommand(command);
					break;
				case MemberViewPage.Protocol:
					prtViewControl.ProcessCommand(command);
					break;
				case MemberViewPage.UBN:
					ubnViewControl.ProcessCommand(command);
					break;
			}
			
			base.ProcessCommand(command);
		}

		#endregion

		#region Not-visible data view controls factories

		/// <summary>
		/// Each factory returns a new control with this view as holder, typed as
		/// MemberDataViewControl so the tab code treats all four alike.
		/// </summary>
		private MemberDataViewControl getDataViewControl()
		{
			MemberDataViewControl result = new ParseViewControl();
			result.SetHolder(this);
			return result;
		}

		private MemberDataViewControl getUbnViewControl()
		{
			MemberDataViewControl result = new UbnViewControl();
			result.SetHolder(this);
			return result;
		}

		private MemberDataViewControl getProtocolViewControl()
		{
			MemberDataViewControl result = new ProtocolViewControl();
			result.SetHolder(this);
			return result;
		}

		private MemberDataViewControl getClaimViewControl()
		{
			MemberDataViewControl result = new ClaimViewControl();
			result.SetHolder(this);
			return result;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the adapter of the active tab's control, so the properties shown change with the
		/// tab.
		/// </summary>
		public override ICustomProperties PropertiesAdapter
		{
			get
			{
				switch (viewPage)
				{
					case MemberViewPage.File:
						return fileViewControl.PropertiesAdapter;
					case MemberViewPage.Parse:
						return parseViewControl.PropertiesAdapter;
					case MemberViewPage.Claim:
						return claimViewControl.PropertiesAdapter;
					case MemberViewPage.Protocol:
						return prtViewControl.PropertiesAdapter;
					case MemberViewPage.UBN:
						return ubnViewControl.PropertiesAdapter;
					default: return null;
				}
			}
		}

		private void propertiesChanged()
		{
			// Only a CustomMember item stores an encoding; for any other item this does nothing.
			var member_ = TournamentItem as CustomMember;
			if (member_ != null)
			{
				member_.Encoding = fileViewControl.Properties.Encoding.Encoding;
				SetTournamentModified();
			}
		}

		#endregion

		#region Closing

		protected override void OnClosed(EventArgs e)
		{
			fileViewControl.Close();

			parseViewControl.Close();
			claimViewControl.Close();
			prtViewControl.Close();
			ubnViewControl.Close();

			base.OnClosed(e);
		}

		#endregion

		public override void SetTournamentItem(ITournamentItem item)
		{
			base.SetTournamentItem(item);
			var member_ = item as CustomMember;
			// For an item that is not a member, nothing is bound and no file is opened.
			if (member_ != null)
			{
				fileViewControl.SetFileName(TournamentStorage.GetPath(item));
				// The member's stored encoding becomes the editor's default before Open is called.
				fileViewControl.SetDefaultEncoding(member_.Encoding);

				claimViewControl.SetTournamentItem(item);
				prtViewControl.SetTournamentItem(item);
				ubnViewControl.SetTournamentItem(item);
				parseViewControl.SetTournamentItem(item);

				setText();
				fileViewControl.Open();
			}
		}

		private void setText()
		{
			if (fileViewControl.Modified)
			{
				Text = string.Format("{0}*", fileViewControl.FileInfo.Name);
			}
			else
			{
				Text = fileViewControl.FileInfo.Name;
			}
		}

		#region View page

		/// <summary>
		/// Maps the selected tab page to the enum by comparing page references. Getting it when no
		/// page matches, or setting a value not listed, throws ArgumentOutOfRangeException.
		/// </summary>
		private MemberViewPage viewPage
		{
			get
			{
				if (xtraTabControl.SelectedTabPage == xtraTabPageFile)
					return MemberViewPage.File;
				if (xtraTabControl.SelectedTabPage == xtraTabPageParse)
					return MemberViewPage.Parse;
				if (xtraTabControl.SelectedTabPage == xtraTabPageClaim)
					return MemberViewPage.Claim;
				if (xtraTabControl.SelectedTabPage == xtraTabPageProtocol)
					return MemberViewPage.Protocol;
				if (xtraTabControl.SelectedTabPage == xtraTabPageUBN)
					return MemberViewPage.UBN;

				throw new ArgumentOutOfRangeException("viewPage");
			}
			set
			{
				switch (value)
				{
					case MemberViewPage.File:
						xtraTabControl.SelectedTabPage = xtraTabPageFile;
						fileViewControl.Focus();
						break;
					case MemberViewPage.Parse:
						xtraTabControl.SelectedTabPage = xtraTabPageParse;
						parseViewControl.Focus();
						break;
					case MemberViewPage.Claim:
						xtraTabControl.SelectedTabPage = xtraTabPageClaim;
						claimViewControl.Focus();
						break;
					case MemberViewPage.Protocol:
						xtraTabControl.SelectedTabPage = xtraTabPageProtocol;
						prtViewControl.Focus();
						break;
					case MemberViewPage.UBN:
						xtraTabControl.SelectedTabPage = xtraTabPageUBN;
						ubnViewControl.Focus();
						break;
					default:
						throw new ArgumentOutOfRangeException("viewPage");
				}
			}
		}

		#endregion

		private enum MemberViewPage
		{
			File,
			Parse,
			Claim,
			Protocol,
			UBN
		}

		#region Modified changes evaluating


		private void formClosingHandler(object sender, FormClosingEventArgs e)
		{
			// Only the editor's unsaved text is checked; the data tabs close without asking.
			if (fileViewControl.Modified && !IsForcedClose())
			{
				var answer = Dialog.ConfirmDlg(string.Format(Properties.Resources.CustomFileView_msg_SaveChanges, fileViewControl.FileInfo.Name));
				if (answer == DialogResult.Yes)
				{
					fileViewControl.Save();
				}
				// Yes saves and closes, No closes without saving, and Cancel keeps the view open.
				e.Cancel = (answer == DialogResult.Cancel);
			}
		}

		#endregion

		/// <summary>
		/// Each data tab is refilled from the editor's current text, saved or not, every time it is
		/// selected; the File tab loads nothing. The properties are then refreshed and a
		/// state-changed message is sent with this view as sender.
		/// </summary>
		private void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (viewPage == MemberViewPage.Parse)
				parseViewControl.LoadContent(fileViewControl.Text);
			else if (viewPage == MemberViewPage.Claim)
				claimViewControl.LoadContent(fileViewControl.Text);
			else if (viewPage == MemberViewPage.Protocol)
				prtViewControl.LoadContent(fileViewControl.Text);
			else if (viewPage == MemberViewPage.UBN)
				ubnViewControl.LoadContent(fileViewControl.Text);

			InvalidateViewProperties();
			Messages.Dispatcher.SendStateChangedMessage(this);
		}

		/// <summary>
		/// Parses the editor's current text into an action box through the tournament's action
		/// site, and returns null when there is no action site. The same environment is passed to
		/// the parser and then set on the box.
		/// </summary>
		private IActionBox getActionBox()
		{
			IActionSite site_ = TournamentItem.Tournament.GetActionSite();
			if (site_ != null)
			{
				var environmemnt_ = site_.ActionFactory.CreateActionEnvironment(TournamentItem);
				var parser_ = site_.ActionFactory.CreateParser();
				var box_ = parser_.CreateActionBox(fileViewControl.Text, environmemnt_);
				box_.Environment = environmemnt_;
				return box_;
			}
			return null;
		}

		private void handleGoToQSO(CommandGoToQSO command)
		{
			if (command != null)
			{
				// The log is cleared first, so only this command's warnings remain.
				Log.Clear();
				var box_ = getActionBox();
				if (box_ != null)
				{
					// QSOIndex is one-based. Index 3 of 10 QSOs reads QSO[2] and jumps to its
					// line, while 0, 11, or any index when there are no QSOs logs a warning
					// instead.
					if (command.QSOIndex >= 1 && command.QSOIndex <= box_.QSO.Count)
					{
						fileViewControl.GotoLine(box_.QSO[command.QSOIndex - 1].LineNumber);
					}
					else
					{
						// An empty list gets its own not-found message; otherwise the message
						// shows the index and the count.
						if (box_.QSO.Count == 0)
						{
							Log.WriteWarning(ZENTALIO.Properties.Resources.MemberView_QSONotFound);
						}
						else
						{
							Log.WriteWarning(string.Format(Properties.Resources.MemberView_InvalidQSOIndexFmt, command.QSOIndex, box_.QSO.Count));
						}
					}
				}
				else
				{
					Log.WriteWarning(Properties.Resources.MemberView_FailureContentParsing);	
				}
			}
		}

		private void handleQSOStatistics()
		{
			Log.Clear();
			var box_ = getActionBox();
			if (box_ != null)
			{
				// The dialog uses the box parsed from the current editor text, which may be
				// unsaved.
				var dialog_ = new QSOStatisticsForm();
				dialog_.SetActionBox(box_);
				dialog_.ExecuteDialog();
			}
			else
			{
				Log.WriteWarning(ZENTALIO.Properties.Resources.MemberView_FailureContentParsing);
			}
		}

		private void handleSortQSOByTime()
		{
			// Declining the confirmation leaves the text and the log untouched.
			if (!Forms.Dialog.Confirm(ZENTALIO.Properties.Resources.MemberView_ConfirmateSortQSOByTime))
			{
				return;
			}

			Log.Clear();
			IActionSite site_ = TournamentItem.Tournament.GetActionSite();
			if (site_ != null)
			{
				var parser_ = site_.ActionFactory.CreateParser();
				if (parser_ != null)
				{
					// The sorted text replaces the editor content and is flagged modified, so
					// closing without saving will prompt.
					fileViewControl.Text = parser_.GetPreparedContent(fileViewControl.Text, ParserContentPreparingEnum.SortByTime);
					fileViewControl.Modified = true;
					return;
				}
			}
			// Reached when there is no action site or no parser.
			Log.WriteWarning(Properties.Resources.MemberView_ParserNotFound);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberView));
			this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageFile = new DevExpress.XtraTab.XtraTabPage();
			this.fileViewControl = new ZENTALIO.Views.FileViewControl();
			this.xtraTabPageParse = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPageClaim = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPageProtocol = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPageUBN = new DevExpress.XtraTab.XtraTabPage();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.xtraTabControl.SuspendLayout();
			this.xtraTabPageFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// xtraTabControl
			// 
			resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
			this.xtraTabControl.Name = "xtraTabControl";
			this.xtraTabControl.SelectedTabPage = this.xtraTabPageFile;
			this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageFile,
            this.xtraTabPageParse,
            this.xtraTabPageClaim,
            this.xtraTabPageProtocol,
            this.xtraTabPageUBN});
            this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
            // 
            // xtraTabPageFile
            // 
            this.xtraTabPageFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xtraTabPageFile.Controls.Add(this.fileViewControl);
            this.xtraTabPageFile.Image = global::ZENTALIO.Properties.Resources.member;
            this.xtraTabPageFile.Name = "xtraTabPageFile";
            resources.ApplyResources(this.xtraTabPageFile, "xtraTabPageFile");
            // 
            // fileViewControl
            // 
            resources.ApplyResources(this.fileViewControl, "fileViewControl");
            this.fileViewControl.Modified = false;
            this.fileViewControl.Name = "fileViewControl";
            this.fileViewControl.SaveDialogForced = false;
            this.fileViewControl.UseInternalContextMenu = false;
            // 
            // xtraTabPageParse
            // 
            this.xtraTabPageParse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xtraTabPageParse.Image = global::ZENTALIO.Properties.Resources.build;
            this.xtraTabPageParse.Name = "xtraTabPageParse";
            resources.ApplyResources(this.xtraTabPageParse, "xtraTabPageParse");
            // 
            // xtraTabPageClaim
            // 
            this.xtraTabPageClaim.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xtraTabPageClaim.Image = global::ZENTALIO.Properties.Resources.claim;
            this.xtraTabPageClaim.Name = "xtraTabPageClaim";
            resources.ApplyResources(this.xtraTabPageClaim, "xtraTabPageClaim");
            // 
            // xtraTabPageProtocol
            // 
            this.xtraTabPageProtocol.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xtraTabPageProtocol.Image = global::ZENTALIO.Properties.Resources.ubn_create;
            this.xtraTabPageProtocol.Name = "xtraTabPageProtocol";
            resources.ApplyResources(this.xtraTabPageProtocol, "xtraTabPageProtocol");
            // 
            // xtraTabPageUBN
            // 
            this.xtraTabPageUBN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xtraTabPageUBN.Image = global::ZENTALIO.Properties.Resources.ubn_view;
            this.xtraTabPageUBN.Name = "xtraTabPageUBN";
            resources.ApplyResources(this.xtraTabPageUBN, "xtraTabPageUBN");
            // 
            // MemberView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.xtraTabControl);
            this.Name = "MemberView";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageFile.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private XtraTabControl xtraTabControl;
		private XtraTabPage xtraTabPageFile;
        private XtraTabPage xtraTabPageParse;
		private FileViewControl fileViewControl;
		private XtraTabPage xtraTabPageUBN;
        private XtraTabPage xtraTabPageProtocol;
        private XtraTabPage xtraTabPageClaim;
        private MemberDataViewControl parseViewControl;
		private MemberDataViewControl claimViewControl;
		private MemberDataViewControl prtViewControl;
		private MemberDataViewControl ubnViewControl;
	}
}
