/*
 * A dialog that searches a tournament's members for a callsign on a BackgroundWorker and lists the
 * matches in a grid. performSearch snapshots the member list into a FindMentionsEnvironment and
 * starts the worker. doWorkHandler builds a MentionBox for each member that owns the callsign or
 * has QSOs mentioning it. workerCompletedHandler binds the sorted results as a DataTable. The
 * field bw is the shared busy flag that setControlsState, the Enter key and FormClosing all
 * consult. Choosing a row fills SelectedItem and closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Project;

using ZENTALIO.Forms;

namespace ZENTALIO.TournamentTree {
    public class FindMentionsForm : BaseForm { 
        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridControlMembers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMembers;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCallsign;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFolder;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonGoTo;
        private SimpleButton simpleButtonSearch;
		private TextEdit textEditCallsign;
		private LabelControl labelControlCallsign;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnMentions;
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		private SimpleButton simpleButtonStop;
		private Tournament tournament = null;
		private CustomNode tournamentNode = null;
		/// <summary>
		/// Set only by selectAndExit; stays null when the dialog is cancelled.
		/// </summary>
		private FindMemberItem selectedItem = null;

		protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindMentionsForm));
			this.gridControlMembers = new DevExpress.XtraGrid.GridControl();
			this.gridViewMembers = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnCallsign = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFolder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnMentions = new DevExpress.XtraGrid.Columns.GridColumn();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
			this.textEditCallsign = new DevExpress.XtraEditors.TextEdit();
			this.labelControlCallsign = new DevExpress.XtraEditors.LabelControl();
			this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.simpleButtonStop = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gridControlMembers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewMembers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCallsign.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlMembers
			// 
			resources.ApplyResources(this.gridControlMembers, "gridControlMembers");
			this.gridControlMembers.MainView = this.gridViewMembers;
			this.gridControlMembers.Name = "gridControlMembers";
			this.gridControlMembers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMembers});
			// 
			// gridViewMembers
			// 
			this.gridViewMembers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCallsign,
            this.gridColumnFolder,
            this.gridColumnMentions});
			this.gridViewMembers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewMembers.GridControl = this.gridControlMembers;
			this.gridViewMembers.Name = "gridViewMembers";
			this.gridViewMembers.OptionsBehavior.Editable = false;
			this.gridViewMembers.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewMembers.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewMembers.OptionsView.ShowColumnHeaders = false;
			this.gridViewMembers.OptionsView.ShowGroupPanel = false;
			this.gridViewMembers.OptionsView.ShowIndicator = false;
			this.gridViewMembers.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewMembers_SelectionChanged);
			this.gridViewMembers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewMembers_KeyDown);
			this.gridViewMembers.DoubleClick += new System.EventHandler(this.gridViewMembers_DoubleClick);
			// 
			// gridColumnCallsign
			// 
			resources.ApplyResources(this.gridColumnCallsign, "gridColumnCallsign");
			this.gridColumnCallsign.FieldName = "Callsign";
			this.gridColumnCallsign.Name = "gridColumnCallsign";
			// 
			// gridColumnFolder
			// 
			resources.ApplyResources(this.gridColumnFolder, "gridColumnFolder");
			this.gridColumnFolder.FieldName = "Folder";
			this.gridColumnFolder.Name = "gridColumnFolder";
			// 
			// gridColumnMentions
			// 
			resources.ApplyResources(this.gridColumnMentions, "gridColumnMentions");
			this.gridColumnMentions.FieldName = "Mentions";
			this.gridColumnMentions.Name = "gridColumnMentions";
			// 
			// simpleButtonCancel
			// 
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			// 
			// simpleButtonGoTo
			// 
			resources.ApplyResources(this.simpleButtonGoTo, "simpleButtonGoTo");
			this.simpleButtonGoTo.Name = "simpleButtonGoTo";
			this.simpleButtonGoTo.Click += new System.EventHandler(this.simpleButtonGoTo_Click);
			// 
			// simpleButtonSearch
			// 
			resources.ApplyResources(this.simpleButtonSearch, "simpleButtonSearch");
			this.simpleButtonSearch.Name = "simpleButtonSearch";
			this.simpleButtonSearch.Click += new System.EventHandler(this.simpleButtonSearch_Click);
			// 
			// textEditCallsign
			// 
			resources.ApplyResources(this.textEditCallsign, "textEditCallsign");
			this.textEditCallsign.Name = "textEditCallsign";
			this.textEditCallsign.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textEditCallsign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditCallsign_KeyDown);
			// 
			// labelControlCallsign
			// 
			resources.ApplyResources(this.labelControlCallsign, "labelControlCallsign");
			this.labelControlCallsign.Name = "labelControlCallsign";
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			// 
			// simpleButtonStop
			// 
			resources.ApplyResources(this.simpleButtonStop, "simpleButtonStop");
			this.simpleButtonStop.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.simpleButtonStop.Appearance.Options.UseBackColor = true;
			this.simpleButtonStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.simpleButtonStop.Image = global::ZENTALIO.Properties.Resources.cancel;
			this.simpleButtonStop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButtonStop.Name = "simpleButtonStop";
			this.simpleButtonStop.Click += new System.EventHandler(this.simpleButtonStop_Click);
			// 
			// FindMentionsForm
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButtonCancel;
			this.Controls.Add(this.simpleButtonStop);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.gridControlMembers);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonGoTo);
			this.Controls.Add(this.simpleButtonSearch);
			this.Controls.Add(this.textEditCallsign);
			this.Controls.Add(this.labelControlCallsign);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindMentionsForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Shown += new System.EventHandler(this.FindMentionsForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindMentionsForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.gridControlMembers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewMembers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCallsign.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        #endregion

		public FindMentionsForm() {
			InitializeComponent();
		}

		/// <summary>
		/// Establishes the initial button and progress state before any search has run.
		/// </summary>
		protected override void InitializeForm() {
			setControlsState();
		}

		public Tournament Tournament {
			get { return tournament; }
			set {
				// Changing tournament drops the grid rows, since they belong to the previous
				// tournament's members.
				if(tournament!=value) {
					clearResult();
				}
				tournament = value;
			}
		}

		public CustomNode TournamentNode {
			get { return tournamentNode; }
			set {
				// Results are cleared only when a node was already set and the new node switches
				// between the SWL and regular member lists. Moving between two nodes of the same
				// kind keeps them.
				if(tournamentNode!=null && isSWLNode(tournamentNode)!=isSWLNode(value)) {
					clearResult();
				}
				tournamentNode = value;
			}
		}

		public FindMemberItem SelectedItem {
			get { return selectedItem; }
		}

	#region Settings Persistence
		protected override void ReadSettings(Common.Registry.IRegistryKey key) {
			base.ReadSettings(key);
			// The current text is the default when no callsign was saved.
			textEditCallsign.Text = key.ReadString("LastCallsign", textEditCallsign.Text);
		}

		protected override void WriteSettings(Common.Registry.IRegistryKey key) {
			base.WriteSettings(key);
			key.WriteString("LastCallsign", getCallsign());
		}
	#endregion Settings Persistence

		/// <summary>
		/// Trimmed and upper-cased so the saved setting and the search key match the form used in
		/// comparisons.
		/// </summary>
		private string getCallsign() {
			return textEditCallsign.Text.Trim().ToUpper();
		}
		
		private void simpleButtonCancel_Click(object sender, EventArgs e) {
			Close();
		}

		private void simpleButtonSearch_Click(object sender, EventArgs e) {
			performSearch();
		}

		private CustomMember[] getCustomMembers() {
			CustomMember[] result = null;
			// SWL nodes search the SWL member list; any other node, including null, searches the
			// regular members.
			if(isSWLNode(TournamentNode)) {
				result = Tournament.SWLMembers.ToCustomArray();
			}else {
				result = Tournament.Members.ToCustomArray();
			}
			return result;
		}

		private bool isSWLNode(CustomNode node) {
			return node is SWLMembersNode||node is SWLMemberNode||node is SWLGroupNode;
		}

		private void performSearch() {
			// Members are gathered on the UI thread and passed as the worker argument, so
			// doWorkHandler never touches the form.
			clearResult();
			FindMentionsEnvironment env = new FindMentionsEnvironment();
			env.Call = getCallsign();
			env.Members= getCustomMembers();

			bw = new System.ComponentModel.BackgroundWorker();
			bw.DoWork += new System.ComponentModel.DoWorkEventHandler(doWorkHandler);
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(progressChangedHandler);
			bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(workerCompletedHandler);
			bw.RunWorkerAsync(env);

			// Called after the worker starts, so isBusy is true: the progress bar and Stop button
			// appear, and Search and Cancel are disabled.
			setControlsState();
		}

		private void cancelAsync() {
			if(bw!=null) {
				bw.CancelAsync();
			}
		}

		/// <summary>
		/// bw is nulled in workerCompletedHandler, so this is false once a search has finished.
		/// </summary>
		private bool isBusy {
			get { return bw!=null&&bw.IsBusy; }
		}

		private void doWorkHandler(object sender, System.ComponentModel.DoWorkEventArgs e) {
			System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
			FindMentionsEnvironment env = e.Argument as FindMentionsEnvironment;
			if(worker==null||env==null) {
				return;
			}
			env.Counter("Count").Set(env.Members.Length);

			MentionBox box;
			List<MentionBox> boxes = new List<MentionBox>();
			// About twenty progress reports per run. For example, 100 members give a step of
			// 100/20+1 = 6, reporting at i = 0, 6, 12 and so on. Fewer than 20 members give a step
			// of 1, reporting every member.
			int reportStep = env.Members.Length/20+1;
			for(int i = 0;i<env.Members.Length;i++) {
				// Processed is set before the member is handled, so the percentage shows completed
				// members.
				env.Counter("Processed").Set(i);
				box = getMentionBox(env.Call, env.Members[i]);
				if(box!=null) { 
					boxes.Add(box);
				}
				if(i%reportStep==0) {
					worker.ReportProgress(env.GetPercent("Processed","Count"), env);
				}
				// Cancellation is checked after the current member is handled. A cancelled run
				// leaves env.Boxes unset and discards partial matches.
				if(worker.CancellationPending) {
					e.Cancel = true;
					break;
				}
			}

			if(!e.Cancel) {
				boxes.Sort(compareBoxes);
				env.Boxes = boxes.ToArray();
			}
			e.Result = env;
		}

		/// <summary>
		/// If either box has zero mentions (an owner match), the boxes are ordered by mention
		/// count, which puts owners ahead of boxes with QSO mentions. Otherwise they are ordered by
		/// callsign.
		/// </summary>
		private int compareBoxes(MentionBox x, MentionBox y) {
			if(x!=null&&y!=null) {
				if(x.Mentions.Count==0 || y.Mentions.Count==0) { 
					return x.Mentions.Count.CompareTo(y.Mentions.Count);
				}else { 
					return x.Callsign.CompareTo(y.Callsign);
				}
			}
			return 0;	
		}

		private MentionBox getMentionBox(string callsign, CustomMember member) {
			MentionBox result = null;
			IActionBox box = createActionBox(member);
			if(box!=null) {
				// An owner match returns a box with an empty Mentions list and skips the QSO scan.
				// The result is null when no action box is created or nothing matches.
				if(box.Callsign.Equals(callsign,StringComparison.OrdinalIgnoreCase)) { 
					result = new MentionBox(member, box);
				}else {
					foreach(IQSO qso in box.QSO) {
						// A QSO counts if either the received or the sent call matches, ignoring
						// case.
						if(qso.Fields.RcvdCall.Equals(callsign,StringComparison.OrdinalIgnoreCase) || 
							qso.Fields.SentCall.Equals(callsign,StringComparison.OrdinalIgnoreCase)) {
							if(result==null) {
								result = new MentionBox(member,box);
							}
							result.Mentions.Add(qso);
						}
					}
				}
			}
			return result;
		}

		private void progressChangedHandler(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
			// Runs on the UI thread and recomputes the percentage from the shared environment.
			FindMentionsEnvironment env = e.UserState as FindMentionsEnvironment;
			if(env!=null) {
				progressBar.Position = env.GetPercent("Processed", "Count");
			}
		}

		private void workerCompletedHandler(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			// Cleared first so isBusy is false for setControlsState and FormClosing.
			bw = null;
			if(!e.Cancelled && e.Error==null) {
				FindMentionsEnvironment env = e.Result as FindMentionsEnvironment;
				if(env!=null) {
					env.Stop();
					if(!e.Cancelled && env.Boxes!=null) {
						if(env.Boxes.Length>0) {
							// Focus goes to the grid when there are matches, otherwise back to the
							// callsign box for a new attempt.
							gridControlMembers.Focus();
						}else {
							textEditCallsign.Focus();
						}
						gridControlMembers.DataSource = getMembersTable(env.Boxes);
					}
				}
			}else {
				if(!e.Cancelled && e.Error!=null) {
					// Cancellation is silent; only a worker exception shows a warning.
					Dialog.WarningDlg(e.Error.Message);
				}
				textEditCallsign.Focus();
			}
			setControlsState();
		}

		private IActionBox createActionBox(CustomMember member) {
			IActionBox result;
			// SWL members need the SWL factory; all others use the regular one.
			if(member is SWLMember) { 
				result = actionSite.SWLActionFactory.CreateActionBox(member);
			}else { 
				result = actionSite.ActionFactory.CreateActionBox(member);
			}
			return result;
		}

		private IActionSite actionSite {
			get {
				// Fetched from the tournament on first use and cached afterwards.
				if(m_site==null) { 
					m_site = tournament.GetActionSite();
				}
				return m_site;
			}
		}
		private BackgroundWorker bw = null;
		private IActionSite m_site = null;

		private DataTable getMembersTable(MentionBox[] boxes) {
			DataTable dt = new DataTable("members");
			dt.Columns.Add("Callsign", typeof(string));
			dt.Columns.Add("Folder", typeof(string));
			dt.Columns.Add("Mentions", typeof(string));
			// ItemUid has no grid column; it identifies the member for selectAndExit.
			dt.Columns.Add("ItemUid", typeof(Guid));

			DataRow dr;
			if(boxes!=null && boxes.Length>0) { 
				foreach(MentionBox box in boxes) {
					dr = dt.NewRow();
					dr["Callsign"]= box.Callsign;
					dr["Folder"]= box.GetMemberFolderName();
					if(box.Mentions.Count==0) { 
						// A zero-mention box means the member owns the callsign, so a resource
						// text replaces the QSO list.
						dr["Mentions"] = Properties.Resources.Find_FileOwner;
					}else { 
						dr["Mentions"] = box.Mentions.ToString();
					}
					dr["ItemUid"]= box.ItemUid;
					dt.Rows.Add(dr);
				}
			}else {
				// With no matches, a single placeholder row is shown whose ItemUid is DBNull.
				// getSelectedRow rejects it, so Go To stays disabled.
				dr = dt.NewRow();
				dr["Callsign"]= Properties.Resources.Find_NotFound;
				dt.Rows.Add(dr);
			}
			return dt;
		}

		private void clearResult() {
			gridControlMembers.DataSource = null;
			// Lets the grid repaint empty before a long search or worker start begins.
			Application.DoEvents();
		}

		private void textEditCallsign_KeyDown(object sender, KeyEventArgs e) {
			// Ignored while busy, since starting another worker would replace bw.
			if(e.KeyCode==Keys.Return && !isBusy) {
				performSearch();
			}
		}

		private void selectAndExit() { 
			System.Data.DataRow dr = getSelectedRow();
			if(dr!=null) { 
				selectedItem = new FindMemberItem();
				selectedItem.Callsign = (string)dr["Callsign"];
				selectedItem.Folder = (string)dr["Folder"];
				selectedItem.ItemUid = (Guid)dr["ItemUid"];
				DialogResult= DialogResult.OK;
				Close();
			}
		}

		private DataRow getSelectedRow() {
			DataRow dr = Forms.Helper.GridViewCurrentDataRow(gridViewMembers);
			// The DBNull check filters out the not-found placeholder row.
			if(dr!=null && dr["ItemUid"]!=DBNull.Value) {
				return dr;
			}
			return null;
		}

		private void setControlsState() {
			bool selected = getSelectedRow()!=null;
			this.simpleButtonGoTo.Enabled = selected;
			if(isBusy) { 
				this.progressBar.Visible = true;
				this.simpleButtonStop.Visible = true;
				this.simpleButtonSearch.Enabled = false;
				this.simpleButtonCancel.Enabled = false;
			}else { 
				this.progressBar.Visible = false;
				this.simpleButtonStop.Visible = false;
				this.simpleButtonSearch.Enabled = true;
				this.simpleButtonCancel.Enabled = true;
			}
		}

		private void simpleButtonGoTo_Click(object sender, EventArgs e) {
			selectAndExit();
		}

		private void gridViewMembers_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode==Keys.Return) { 
				selectAndExit();
			}
		}

		private void gridViewMembers_DoubleClick(object sender, EventArgs e) {
			selectAndExit();
		}

		private void gridViewMembers_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
			setControlsState();
		}

		private void FindMentionsForm_Shown(object sender, EventArgs e) {
			if(this.textEditCallsign.CanFocus) { 
				textEditCallsign.SelectAll();
				textEditCallsign.Focus();
			}
		}

		private void simpleButtonStop_Click(object sender, EventArgs e) {
			cancelAsync();
		}

		private void FindMentionsForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Closing is refused while the worker runs; the user must press Stop first, because
			// the Cancel button is disabled as well.
			e.Cancel = isBusy;
		}
    }
}
