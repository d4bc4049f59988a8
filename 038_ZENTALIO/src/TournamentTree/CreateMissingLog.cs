/*
 * A modal dialog that builds Cabrillo-style log text for one callsign by passing every QSO of
 * every tournament member through a missing-file creator on a BackgroundWorker, then shows the
 * text in a view that can be saved. Execute creates the dialog, and SetTournament must come before
 * any run, since the action site, the member list and the contest name all come from the
 * tournament. A run starts from the Start button, from Enter in the callsign box, or from a pick
 * in the selector. It clears the view, fills an environment object and hands it to the worker,
 * whose progress and completion handlers update the bar and the view on the UI thread. The bw
 * field doubles as the busy flag, read by setControlsState and FormClosing and reset to null when
 * a run completes.
 */
namespace ZENTALIO.TournamentTree
{
	using System;
	using ZENTALIO.Core.Project;
	using System.Windows.Forms;
	using ZENTALIO.Forms;
	using System.ComponentModel;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using ZENTALIO.Core.Action;
	using Common.XForms;
	using ZENTALIO.Core.Action.MissingFileUtils;
	using Common.Registry;

	public class CreateMissingLog : ZENTALIO.Forms.BaseForm
	{
		private ZENTALIO.Core.Project.Tournament tournament = null;
		/// <summary>
		/// Filled lazily by the actionSite property on its first read and never reassigned
		/// afterwards.
		/// </summary>
		private IActionSite m_site = null;
		/// <summary>
		/// Worker of the current run; non-null only from performCreateMissingFile until
		/// workerCompletedHandler, which is what isBusy relies on.
		/// </summary>
		private BackgroundWorker bw = null;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		private DevExpress.XtraEditors.SimpleButton simpleButtonStart;
		private DevExpress.XtraEditors.LabelControl labelControlCallsign;
		private DevExpress.XtraEditors.ButtonEdit buttonEditCallsign;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSaveAs;
		private ZENTALIO.Views.TextViewControl contentViewControl;
		private DevExpress.XtraEditors.SimpleButton simpleButtonStop;

		public CreateMissingLog()
		{
			InitializeComponent();
		}
		protected override void InitializeForm()
		{
			this.contentViewControl.SetDefaultSyntax(Common.SynEdit.Syntax.SyntaxLanguage.Cabrillo);
			setControlsState();
		}
		#region Public Static Execute
		public static void Execute(Tournament tournament)
		{
			CreateMissingLog dlg = new CreateMissingLog();
			dlg.SetTournament(tournament);
			dlg.ShowDialog();
		}

		public void SetTournament(Tournament tournament)
		{
			this.tournament = tournament;
		}

		protected override void OnClosed(EventArgs e)
		{
			this.contentViewControl.Close();
			base.OnClosed (e);
		}
		#endregion

		#region Private Implementation
		/// <summary>
		/// Throws rather than returning null when the tournament or its site is missing, and asks
		/// the tournament again on each call instead of using the m_site cache.
		/// </summary>
		private IActionSite getActionSite()
		{
			if(tournament == null)
			{
				// нет турнира
				throw new ArgumentNullException("tournament");
			}
			IActionSite site = tournament.GetActionSite();
			if(site == null)
			{
				// нет ActionSite
				throw new ArgumentNullException("ActionSite");
			}
			return site;
		}
		private IActionSite actionSite
		{
			get
			{
				return this.m_site == null ? this.m_site = getActionSite() : this.m_site;
			}
		}
		private IMissingFileCreator getMissingFileCreator()
		{
			if(actionSite.ActionFactory == null)
			{
				// нет ActionFactory
				throw new ArgumentNullException("ActionFactory");
			}
			return this.actionSite.ActionFactory.GetMissingFileCreator();
		}

		private CustomMember[] getCustomMembers()
		{
			if(tournament == null)
			{
				// нет турнира
				throw new ArgumentNullException("tournament");
			}
			return tournament.Members.ToCustomArray();
		}

		private IActionBox createActionBox(CustomMember member)
		{
			return this.actionSite.ActionFactory.CreateActionBox(member);
		}
		#region Registry & Settings
		/// <summary>
		/// The callsign is stored under a subkey named by the action site's identity, so each site
		/// keeps its own value; the current text is passed as the default for when nothing is
		/// stored yet.
		/// </summary>
		protected override void ReadSettings(IRegistryKey key)
		{
			base.ReadSettings(key);
			IRegistryKey subkey = this.getRegistryKey(key);
			this.buttonEditCallsign.Text = subkey.ReadString("Callsign", this.buttonEditCallsign.Text);
		}
		protected override void WriteSettings(IRegistryKey key)
		{
			base.WriteSettings(key);
			IRegistryKey subkey = this.getRegistryKey(key);
			subkey.WriteString("Callsign", getCallsign());
		}
		private IRegistryKey getRegistryKey(IRegistryKey key)
		{
			IActionSite site = getActionSite();
			if(site != null)
			{
				return key.OpenSubKey(site.GetIdentity());
			}
			else
			{
				return key;
			}
		}
		#endregion
		private void setControlsState()
		{
			if(isBusy == true)
			{
				this.progressBar.Visible = true;
				this.simpleButtonStop.Visible = true;
				this.simpleButtonClose.Enabled = false;
				this.buttonEditCallsign.Enabled = false;
				this.simpleButtonStart.Enabled = false;
				this.simpleButtonSaveAs.Enabled = false;
			}
			else
			{
				this.progressBar.Visible = false;
				this.simpleButtonStop.Visible = false;
				this.simpleButtonClose.Enabled = true;
				this.buttonEditCallsign.Enabled = true;
				this.simpleButtonStart.Enabled = true;
				this.simpleButtonSaveAs.Enabled = true;
			}
		}
		/// <summary>
		/// Normalises the typed value, e.g. " ab1cd " becomes "AB1CD"; this same string goes to the
		/// environment, the creator's CALLSIGN parameter, the saved setting and the file name.
		/// </summary>
		private string getCallsign()
		{
			return this.buttonEditCallsign.Text.Trim().ToUpper();
		}
		private string getContest()
		{
			if(tournament == null)
			{
				return string.Empty;
			}
			else
			{
				return tournament.Name;
			}
		}
		#endregion

		#region Form Events
		private void simpleButtonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// A confirmed pick in the selector replaces the callsign and starts a run at once.
		/// </summary>
		private void buttonEditCallsign_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			CreateMissingLogSelector dlg = CreateMissingLogSelector.Create(this.tournament);
			if(dlg.Execute() == true)
			{
				this.buttonEditCallsign.Text = dlg.SelectedCallsign;
				performCreateMissingFile();
			}
		}
		private void simpleButtonSaveAs_Click(object sender, System.EventArgs e)
		{
			this.contentViewControl.SaveAs();
		}

		private void simpleButtonStart_Click(object sender, EventArgs e)
		{
			performCreateMissingFile();
		}

		private void buttonEditCallsign_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				performCreateMissingFile();
			}
		}
		#region Private Thread
		/// <summary>
		/// getCustomMembers and getMissingFileCreator throw before any worker exists if the
		/// tournament, site or factory is missing. The creator's parameters are set before the
		/// worker starts, and setControlsState runs after RunWorkerAsync so that isBusy already
		/// reads true and the inputs get disabled.
		/// </summary>
		private void performCreateMissingFile()
		{
			// запускает выполнение создания лога
			clearContent();
			CreateMissingFileEnvironment env = new CreateMissingFileEnvironment();
			env.Callsign = this.getCallsign();
			env.Members = getCustomMembers();
			IMissingFileCreator creator = getMissingFileCreator();
			creator.Params[CabrilloTag.CALLSIGN] = getCallsign();
			creator.Params[CabrilloTag.CONTEST] = getContest();
			env.FileCreator = creator;
			// запуск async
			this.bw = new BackgroundWorker();
			this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(doWorkHandler);
			this.bw.WorkerReportsProgress = true;
			this.bw.WorkerSupportsCancellation = true;
			this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(progressChangedHandler);
			this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(workerCompletedHandler);
			this.bw.RunWorkerAsync(env);
			setControlsState();
		}
		private void cancelAsync()
		{
			if(this.bw != null)
			{
				this.bw.CancelAsync();
			}
		}
		private bool isBusy
		{
			get
			{
				return this.bw != null && this.bw.IsBusy == true;
			}
		}
		/// <summary>
		/// Runs on the worker thread. If any input is missing it returns with no result, and the
		/// completion handler then leaves the view cleared.
		/// </summary>
		private void doWorkHandler(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			BackgroundWorker worker =  sender as BackgroundWorker;
			CreateMissingFileEnvironment env = e.Argument as CreateMissingFileEnvironment;
			if(worker == null || env == null || env.Members == null || env.FileCreator == null)
			{
				return;
			}
			env.Counter("Count").Set(env.Members.Length);
			// Step between progress reports, giving roughly twenty reports per run: with 45
			// members ni is 45/20+1 = 3, so reports come at i = 0, 3, 6 and so on. With fewer than
			// 20 members ni is 1 and every member reports, and the +1 keeps ni from being zero in
			// i%ni.
			int ni = env.Members.Length/20+1;
			env.FileCreator.BeginUpdates(env.Callsign);
			#region Работа с пользователями
			for(int i=0; i<env.Members.Length; i++)
			{
				// текущий
				env.Counter("Processed").Set(i);
				IActionBox box = this.createActionBox(env.Members[i]);
				if(box != null)
				{
					foreach(IQSO qso in box.QSO)
					{
						env.FileCreator.Process(qso);
					}
				}
				// progress
				if(i%ni == 0)
				{
					worker.ReportProgress(env.GetPercent("Processed", "Count"), env);
				}
				// cancel
				if(worker.CancellationPending == true)
				{
					// Cancellation is checked only after a member is finished. EndUpdates still
					// runs after the break, but the completion handler then discards the content.
					e.Cancel = true;
					break;
				}
			}
			#endregion
			env.FileCreator.EndUpdates();
			e.Result = env;
		}
		// progress
		private void progressChangedHandler(object sender, ProgressChangedEventArgs e)
		{
			CreateMissingFileEnvironment env = e.UserState as CreateMissingFileEnvironment;
			if(env != null)
			{
				this.progressBar.Position = env.GetPercent("Processed", "Count");
			}
		}
		// complete
		private void workerCompletedHandler(object sender, RunWorkerCompletedEventArgs e)
		{
			// Cleared first so the setControlsState call at the end sees the form as idle and
			// re-enables the inputs.
			this.bw = null;
			if(e.Cancelled == false && e.Error == null)
			{
				// Result is read only when the run was neither cancelled nor failed, because reading
				// RunWorkerCompletedEventArgs.Result after such a run throws.
				CreateMissingFileEnvironment env = e.Result as CreateMissingFileEnvironment;
				if(env != null && env.FileCreator != null)
				{
					// Stop is called on the environment before the creator's content is read.
					env.Stop();
					// установка контента
					this.setContent(env.FileCreator.GetContent());
				}
			}
			else
			{
				// Both a cancelled run and a run that threw end with an empty, unmodified view.
				clearContent();
			}
			setControlsState();
		}
		#endregion

		#region Content
		/// <summary>
		/// Marks the text as modified so that closing asks to save it; the suggested name is the
		/// callsign plus ".cbr", e.g. AB1CD.cbr.
		/// </summary>
		private void setContent(string text)
		{
			this.contentViewControl.Open();
			this.contentViewControl.ClearText();
			this.contentViewControl.Text = text;
			this.contentViewControl.Modified = true;
			this.contentViewControl.SetFileName(string.Format("{0}.cbr", getCallsign()));
		}
		private void clearContent()
		{
			// Unlike setContent, this resets Modified, so an empty view does not trigger the save
			// prompt.
			this.contentViewControl.Open();
			this.contentViewControl.ClearText();
			this.contentViewControl.Modified = false;
		}
		#endregion

		/// <summary>
		/// Closing is silently refused while a run is active, so the user must press Stop first.
		/// With unsaved content, Yes saves and then closes, No closes without saving, and Cancel
		/// keeps the form open.
		/// </summary>
		private void CreateMissingLog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(this.isBusy == true)
			{
				e.Cancel = true;
				return;
			}
			if(this.contentViewControl.Modified == true)
			{
				DialogResult dresult = Common.XForms.Dialog.ConfirmDlg(string.Format(ZENTALIO.Properties.Resources.CustomFileView_msg_SaveChanges, this.contentViewControl.FileInfo.Name));
				if(dresult == DialogResult.Yes)
				{
					this.contentViewControl.SaveAs();
				}
				e.Cancel = dresult == DialogResult.Cancel;
			}
		}

		private void simpleButtonStop_Click(object sender, EventArgs e)
		{
			cancelAsync();
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Освободить все используемые ресурсы.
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

		/// <summary>
		/// Метод для поддержки Дизайнера - не изменяйте содержимое
		/// этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateMissingLog));
			this.simpleButtonSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlCallsign = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditCallsign = new DevExpress.XtraEditors.ButtonEdit();
			this.contentViewControl = new ZENTALIO.Views.TextViewControl();
			this.simpleButtonStop = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditCallsign.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonSaveAs
			// 
			resources.ApplyResources(this.simpleButtonSaveAs, "simpleButtonSaveAs");
			this.simpleButtonSaveAs.Name = "simpleButtonSaveAs";
			this.simpleButtonSaveAs.Click += new System.EventHandler(this.simpleButtonSaveAs_Click);
			// 
			// simpleButtonClose
			// 
			resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			// 
			// simpleButtonStart
			// 
			resources.ApplyResources(this.simpleButtonStart, "simpleButtonStart");
			this.simpleButtonStart.Name = "simpleButtonStart";
			this.simpleButtonStart.Click += new System.EventHandler(this.simpleButtonStart_Click);
			// 
			// labelControlCallsign
			// 
			resources.ApplyResources(this.labelControlCallsign, "labelControlCallsign");
			this.labelControlCallsign.Name = "labelControlCallsign";
			// 
			// buttonEditCallsign
			// 
			resources.ApplyResources(this.buttonEditCallsign, "buttonEditCallsign");
			this.buttonEditCallsign.Name = "buttonEditCallsign";
			this.buttonEditCallsign.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditCallsign.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.buttonEditCallsign.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditCallsign_ButtonClick);
			this.buttonEditCallsign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonEditCallsign_KeyDown);
			// 
			// contentViewControl
			// 
			resources.ApplyResources(this.contentViewControl, "contentViewControl");
			this.contentViewControl.Modified = false;
			this.contentViewControl.Name = "contentViewControl";
			this.contentViewControl.SaveDialogForced = false;
			this.contentViewControl.UseInternalContextMenu = true;
			// 
			// simpleButtonStop
			// 
			resources.ApplyResources(this.simpleButtonStop, "simpleButtonStop");
			this.simpleButtonStop.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.simpleButtonStop.Appearance.Options.UseBackColor = true;
			this.simpleButtonStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.simpleButtonStop.Image = ZENTALIO.Properties.Resources.cancel;
			this.simpleButtonStop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButtonStop.Name = "simpleButtonStop";
			this.simpleButtonStop.TabStop = false;
			this.simpleButtonStop.Click += new System.EventHandler(this.simpleButtonStop_Click);
			// 
			// CreateMissingLog
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButtonClose;
			this.Controls.Add(this.simpleButtonStop);
			this.Controls.Add(this.contentViewControl);
			this.Controls.Add(this.simpleButtonSaveAs);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.simpleButtonStart);
			this.Controls.Add(this.labelControlCallsign);
			this.Controls.Add(this.buttonEditCallsign);
			this.Name = "CreateMissingLog";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(CreateMissingLog_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditCallsign.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
