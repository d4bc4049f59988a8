/*
 * A search dialog that scans a tournament's members on a BackgroundWorker for callsigns containing
 * the typed text and lists the matches in a grid. performSearch picks the SWL or the regular
 * member list based on the current tree node, packs the uppercased query and the members into a
 * FindMemberEnvironment, and starts the worker. doWorkHandler builds an action box per member,
 * keeps and sorts the matches, and reports progress through the environment's counters.
 * workerCompletedHandler binds the result table, and picking a row stores a FindMemberItem and
 * closes with OK. While the worker runs, closing is refused and Search and Cancel are disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENTALIO.Forms;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Action;
using ZENTALIO.Properties;

namespace ZENTALIO.TournamentTree
{
	public class FindMemberForm : BaseForm
	{
		#region Data

		private Tournament tournament;
		private CustomNode tournamentNode;
		/// <summary>
		/// Set by SetCallsign so that ReadSettings keeps the given callsign instead of restoring
		/// the saved one.
		/// </summary>
		private bool isPredefined = false;

		private FindMemberItem selectedItem;

		/// <summary>
		/// Non-null only from performSearch until workerCompletedHandler clears it; isBusy and
		/// cancelAsync depend on that.
		/// </summary>
		private BackgroundWorker bw = null;

		#endregion

		#region Ctor

		public FindMemberForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Overriden methods

		protected override void InitializeForm()
		{
			setControlsState();
		}

		#endregion

		#region Public members

		public Tournament Tournament
		{
			get { return tournament; }
			set
			{
				// The grid rows were built from the previous tournament's members, so they are
				// dropped when the tournament changes.
				if(tournament != value)
				{
					clearResult();
				}
				tournament = value;
			}
		}

		public CustomNode TournamentNode
		{
			get { return tournamentNode; }
			set
			{
				// getCustomMembers chooses the list only by SWL versus regular node kind, so
				// results are cleared only when that kind flips; the first assignment, from null,
				// never clears.
				if(tournamentNode != null && isSWLNode(tournamentNode) != isSWLNode(value))
				{
					clearResult();
				}
				tournamentNode = value;
			}
		}

		public void SetCallsign(string callsign)
		{
			this.isPredefined = true;
			textEditCallsign.Text = callsign;
			clearResult();
		}

		public FindMemberItem SelectedItem
		{
			get { return selectedItem; }
		}

		#endregion

		#region Private members

		/// <summary>
		/// Fetched from the tournament on first use and cached in m_site afterwards, so Tournament
		/// must be set before the first search.
		/// </summary>
		private IActionSite actionSite
		{
			get
			{
				if(m_site == null)
				{
					return m_site = tournament.GetActionSite();
				}
				return m_site;
			}
		}
		private IActionSite m_site = null;

		#endregion

		#region Overriden handlers

		protected override void ReadSettings(Common.Registry.IRegistryKey key)
		{
			base.ReadSettings(key);
			if(!isPredefined)
			{
				textEditCallsign.Text = key.ReadString("LastCallsign", this.textEditCallsign.Text);
			}
		}

		protected override void WriteSettings(Common.Registry.IRegistryKey key)
		{
			base.WriteSettings(key);
			key.WriteString("LastCallsign", this.textEditCallsign.Text);
		}

		#endregion

		#region Control handlers

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void simpleButtonSearch_Click(object sender, EventArgs e)
		{
			performSearch();
		}

		#endregion

		#region Search handlers

		private CustomMember[] getCustomMembers()
		{
			CustomMember[] cm = null;
			// SWL nodes search the SWL member list, and every other node searches the regular
			// members.
			if(isSWLNode(this.TournamentNode))
			{
				cm = this.Tournament.SWLMembers.ToCustomArray();
			}
			else
			{
				cm = this.Tournament.Members.ToCustomArray();
			}
			return cm;
		}

		private bool isSWLNode(CustomNode node)
		{
			return node is SWLMembersNode || node is SWLMemberNode || node is SWLGroupNode;
		}

		private void performSearch()
		{
			clearResult();

			FindMemberEnvironment env = new FindMemberEnvironment();
			// The match is a substring test, so "K1" finds "DK1ABC"; an empty query matches every
			// member that yields an action box.
			env.Call = this.textEditCallsign.Text.Trim().ToUpper();
			env.Members = getCustomMembers();

			// Start work
			bw = new BackgroundWorker();
			bw.DoWork += new DoWorkEventHandler(doWorkHandler);
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.ProgressChanged += new ProgressChangedEventHandler(progressChangedHandler);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerCompletedHandler);
			bw.RunWorkerAsync(env);
			setControlsState();
		}

		private void cancelAsync()
		{
			if(bw != null)
			{
				bw.CancelAsync();
			}
		}

		private bool isBusy
		{
			get
			{
				return bw != null && bw.IsBusy;
			}
		}

		private void doWorkHandler(
			object sender, 
			System.ComponentModel.DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			FindMemberEnvironment env = e.Argument as FindMemberEnvironment;
			if(worker == null || env == null)
				return;

			env.Counter("Count").Set(env.Members.Length);
			System.Collections.Generic.List<MemberBox> boxes = new System.Collections.Generic.List<MemberBox>();

			// This gives roughly twenty progress reports: 45 members gives 45/20+1 = 3, reporting
			// at i = 0, 3, 6 and so on. The +1 keeps the divisor nonzero when there are fewer than
			// 20 members.
			int reportInterval = env.Members.Length / 20 + 1;
			for(int i = 0; i < env.Members.Length; i++)
			{
				// Set before the member is handled, so the reported percentage trails by one
				// member.
				env.Counter("Processed").Set(i);

				IActionBox aBox = createActionBox(env.Members[i]);
				// Members for which the factory returns no box are skipped and never match.
				if(aBox != null)
				{
					if(aBox.Callsign.Contains(env.Call))
					{
						MemberBox box = new MemberBox(env.Members[i], aBox);
						boxes.Add(box);
					}
				}

				if((i % reportInterval) == 0)
				{
					worker.ReportProgress(env.GetPercent("Processed", "Count"), env);
				}
				
				// Cancellation is checked once per member, after its progress report. A cancelled
				// run leaves Boxes null.
				if(worker.CancellationPending)
				{
					e.Cancel = true;
					break;
				}
			}

			if(!e.Cancel)
			{
				boxes.Sort(this.compareBoxes);
				env.Boxes = boxes.ToArray();
			}
			e.Result = env;
		}

		private int compareBoxes(MemberBox x, MemberBox y)
		{
			// A null on either side counts as equal, so nulls stay where the sort places them.
			if(x != null && y != null)
				return x.Callsign.CompareTo(y.Callsign);
			
			return 0;
		}

		private void progressChangedHandler(
			object sender, ProgressChangedEventArgs e)
		{
			FindMemberEnvironment env = e.UserState as FindMemberEnvironment;
			if(env != null)
			{
				this.progressBar.Position = env.GetPercent("Processed", "Count");
			}
		}

		private void workerCompletedHandler(
			object sender,
			System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Cleared first so that isBusy is false when setControlsState runs at the end and
			// re-enables Search and Cancel.
			this.bw = null;
			// Cancelled is tested before Result is read, because
			// RunWorkerCompletedEventArgs.Result throws when the work was cancelled.
			if(!e.Cancelled)
			{
				FindMemberEnvironment env = e.Result as FindMemberEnvironment;
				if(env != null)
				{
					env.Stop();
					if(!e.Cancelled && env.Boxes != null)
					{
						// Focus goes to the grid when there are matches, otherwise back to the
						// text box for another query.
						if(env.Boxes.Length > 0)
						{
							this.gridControlMembers.Focus();
						}
						else
						{
							this.textEditCallsign.Focus();
						}
						this.gridControlMembers.DataSource = 
							this.getMembersTable(env.Boxes);
					}
				}
			}
			else
			{
				this.textEditCallsign.Focus();
			}
			setControlsState();
		}

		#endregion

		#region Other members

		private IActionBox createActionBox(CustomMember member)
		{
			IActionBox box;
			if(member is SWLMember)
			{
				box = actionSite.SWLActionFactory.CreateActionBox(member);
			}
			else
			{
				box = actionSite.ActionFactory.CreateActionBox(member);
			}
			return box;
		}

		private System.Data.DataTable getMembersTable(MemberBox[] boxes)
		{
			System.Data.DataTable table = 
				new System.Data.DataTable("members");

			table.Columns.Add("Callsign", typeof(string));
			table.Columns.Add("Folder", typeof(string));
			table.Columns.Add("ItemUid", typeof(Guid));

			System.Data.DataRow row;
			// With no matches, a single row holds the not-found text and leaves ItemUid as DBNull.
			// getSelectedRow rejects that row, so it cannot be picked.
			if(boxes != null && boxes.Length > 0)
			{
				foreach(MemberBox box in boxes)
				{
					row = table.NewRow();
					row["Callsign"] = box.Callsign;
					row["Folder"] = box.GetMemberFolderName();
					row["ItemUid"] = box.ItemUid;
					table.Rows.Add(row);
				}
			}
			else
			{
				row = table.NewRow();
				row["Callsign"] = Resources.Find_NotFound;
				table.Rows.Add(row);
			}
			return table;
		}

		private void clearResult()
		{
			this.gridControlMembers.DataSource = null;
			// Pending messages are processed so the emptied grid repaints before the caller
			// continues.
			Application.DoEvents();
		}

		#endregion

		#region Handlers

		private void textEditCallsign_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter is ignored while a search runs, matching the disabled Search button.
			if(e.KeyCode == Keys.Return && !this.isBusy)
			{
				performSearch();
			}
		}

		private void selectAndExit()
		{
			System.Data.DataRow row = this.getSelectedRow();
			if(row != null)
			{
				selectedItem = new FindMemberItem();
				// Only rows that passed getSelectedRow's ItemUid check reach here, so they come
				// from real MemberBox entries.
				selectedItem.Callsign = (string)row["Callsign"];
				selectedItem.Folder = (string)row["Folder"];
				selectedItem.ItemUid = (Guid)row["ItemUid"];

				this.DialogResult = DialogResult.OK;

				// Close form
				this.Close();
			}
		}

		private System.Data.DataRow getSelectedRow()
		{
			System.Data.DataRow row = Helper.GridViewCurrentDataRow(this.gridViewMembers);
			// The not-found placeholder row has DBNull in ItemUid, which makes it count as no
			// selection.
			if(row != null && row["ItemUid"] != DBNull.Value)
			{
				return row;
			}
			return null;
		}

		private void setControlsState()
		{
			bool isRowSelected = 
				this.getSelectedRow() != null;
			// GoTo is enabled only while a real result row is current.
			this.simpleButtonGoTo.Enabled = isRowSelected;
		
			// While busy, Stop replaces Search and Cancel as the only way out of the search.
			if(this.isBusy)
			{
				this.progressBar.Visible = true;
				this.simpleButtonStop.Visible = true;
				this.simpleButtonSearch.Enabled = false;
				this.simpleButtonCancel.Enabled = false;
			}
			else
			{
				this.progressBar.Visible = false;
				this.simpleButtonStop.Visible = false;
				this.simpleButtonSearch.Enabled = true;
				this.simpleButtonCancel.Enabled = true;
			}
		}

		private void simpleButtonGoTo_Click(object sender, EventArgs e)
		{
			selectAndExit();
		}

		private void gridViewMembers_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				selectAndExit();
			}
		}

		private void gridViewMembers_DoubleClick(object sender, EventArgs e)
		{
			selectAndExit();
		}

		private void gridViewMembers_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			this.setControlsState();
		}

		private void FindMemberForm_Shown(object sender, EventArgs e)
		{
			if(this.textEditCallsign.CanFocus)
			{
				this.textEditCallsign.SelectAll();
				this.textEditCallsign.Focus();
			}
		}

		private void FindMemberForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while the worker runs; the user must press Stop and wait for
			// completion.
			e.Cancel = this.isBusy;
		}

		private void simpleButtonStop_Click(object sender, EventArgs e)
		{
			// This only requests a stop. The worker notices it after the current member, and
			// workerCompletedHandler then restores the controls.
			cancelAsync();
		}
		#endregion

		#region Windows Forms designer code

		private DevExpress.XtraEditors.LabelControl labelControlCallsign;
		private DevExpress.XtraEditors.TextEdit textEditCallsign;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
		private DevExpress.XtraEditors.SimpleButton simpleButtonGoTo;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraGrid.GridControl gridControlMembers;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewMembers;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCallsign;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFolder;
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		private DevExpress.XtraEditors.SimpleButton simpleButtonStop;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (FindMemberForm));
			this.labelControlCallsign = new DevExpress.XtraEditors.LabelControl();
			this.textEditCallsign = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonGoTo = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.gridControlMembers = new DevExpress.XtraGrid.GridControl();
			this.gridViewMembers = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnCallsign = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnFolder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.simpleButtonStop = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize) this.textEditCallsign.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.gridControlMembers).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.gridViewMembers).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.progressBar.Properties).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlCallsign
			// 
			this.labelControlCallsign.AccessibleDescription = null;
			this.labelControlCallsign.AccessibleName = null;
			resources.ApplyResources(this.labelControlCallsign, "labelControlCallsign");
			this.labelControlCallsign.Name = "labelControlCallsign";
			// 
			// textEditCallsign
			// 
			resources.ApplyResources(this.textEditCallsign, "textEditCallsign");
			this.textEditCallsign.BackgroundImage = null;
			this.textEditCallsign.EditValue = null;
			this.textEditCallsign.Name = "textEditCallsign";
			this.textEditCallsign.Properties.AccessibleDescription = null;
			this.textEditCallsign.Properties.AccessibleName = null;
			this.textEditCallsign.Properties.AutoHeight = ((bool) (resources.GetObject("textEditCallsign.Properties.AutoHeight")));
			this.textEditCallsign.Properties.CharacterCasing = CharacterCasing.Upper;
			this.textEditCallsign.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType) (resources.GetObject("textEditCallsign.Properties.Mask.AutoComplete")));
			this.textEditCallsign.Properties.Mask.BeepOnError = ((bool) (resources.GetObject("textEditCallsign.Properties.Mask.BeepOnError")));
			this.textEditCallsign.Properties.Mask.EditMask = resources.GetString("textEditCallsign.Properties.Mask.EditMask");
			this.textEditCallsign.Properties.Mask.IgnoreMaskBlank = ((bool) (resources.GetObject("textEditCallsign.Properties.Mask.IgnoreMaskBlank")));
			this.textEditCallsign.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType) (resources.GetObject("textEditCallsign.Properties.Mask.MaskType")));
			this.textEditCallsign.Properties.Mask.PlaceHolder = ((char) (resources.GetObject("textEditCallsign.Properties.Mask.PlaceHolder")));
			this.textEditCallsign.Properties.Mask.SaveLiteral = ((bool) (resources.GetObject("textEditCallsign.Properties.Mask.SaveLiteral")));
			this.textEditCallsign.Properties.Mask.ShowPlaceHolders = ((bool) (resources.GetObject("textEditCallsign.Properties.Mask.ShowPlaceHolders")));
			this.textEditCallsign.Properties.Mask.UseMaskAsDisplayFormat = ((bool) (resources.GetObject("textEditCallsign.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEditCallsign.Properties.NullValuePrompt = resources.GetString("textEditCallsign.Properties.NullValuePrompt");
			this.textEditCallsign.KeyDown += new KeyEventHandler(this.textEditCallsign_KeyDown);
			// 
			// simpleButtonSearch
			// 
			this.simpleButtonSearch.AccessibleDescription = null;
			this.simpleButtonSearch.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonSearch, "simpleButtonSearch");
			this.simpleButtonSearch.BackgroundImage = null;
			this.simpleButtonSearch.Name = "simpleButtonSearch";
			this.simpleButtonSearch.Click += new EventHandler(this.simpleButtonSearch_Click);
			// 
			// simpleButtonGoTo
			// 
			this.simpleButtonGoTo.AccessibleDescription = null;
			this.simpleButtonGoTo.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonGoTo, "simpleButtonGoTo");
			this.simpleButtonGoTo.BackgroundImage = null;
			this.simpleButtonGoTo.Name = "simpleButtonGoTo";
			this.simpleButtonGoTo.Click += new EventHandler(this.simpleButtonGoTo_Click);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.AccessibleDescription = null;
			this.simpleButtonCancel.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.BackgroundImage = null;
			this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
			// 
			// gridControlMembers
			// 
			this.gridControlMembers.AccessibleDescription = null;
			this.gridControlMembers.AccessibleName = null;
			resources.ApplyResources(this.gridControlMembers, "gridControlMembers");
			this.gridControlMembers.BackgroundImage = null;
			this.gridControlMembers.EmbeddedNavigator.AccessibleDescription = null;
			this.gridControlMembers.EmbeddedNavigator.AccessibleName = null;
			this.gridControlMembers.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean) (resources.GetObject("gridControlMembers.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.gridControlMembers.EmbeddedNavigator.Anchor = ((AnchorStyles) (resources.GetObject("gridControlMembers.EmbeddedNavigator.Anchor")));
			this.gridControlMembers.EmbeddedNavigator.BackgroundImage = null;
			this.gridControlMembers.EmbeddedNavigator.BackgroundImageLayout = ((ImageLayout) (resources.GetObject("gridControlMembers.EmbeddedNavigator.BackgroundImageLayout")));
			this.gridControlMembers.EmbeddedNavigator.ImeMode = ((ImeMode) (resources.GetObject("gridControlMembers.EmbeddedNavigator.ImeMode")));
			this.gridControlMembers.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation) (resources.GetObject("gridControlMembers.EmbeddedNavigator.TextLocation")));
			this.gridControlMembers.EmbeddedNavigator.ToolTip = resources.GetString("gridControlMembers.EmbeddedNavigator.ToolTip");
			this.gridControlMembers.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType) (resources.GetObject("gridControlMembers.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlMembers.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlMembers.EmbeddedNavigator.ToolTipTitle");
			this.gridControlMembers.Font = null;
			this.gridControlMembers.MainView = this.gridViewMembers;
			this.gridControlMembers.Name = "gridControlMembers";
			this.gridControlMembers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gridViewMembers});
			// 
			// gridViewMembers
			// 
			resources.ApplyResources(this.gridViewMembers, "gridViewMembers");
			this.gridViewMembers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.gridColumnCallsign, this.gridColumnFolder});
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
			this.gridViewMembers.KeyDown += new KeyEventHandler(this.gridViewMembers_KeyDown);
			this.gridViewMembers.DoubleClick += new EventHandler(this.gridViewMembers_DoubleClick);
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
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.BackgroundImage = null;
			this.progressBar.Name = "progressBar";
			this.progressBar.Properties.AccessibleDescription = null;
			this.progressBar.Properties.AccessibleName = null;
			this.progressBar.Properties.AutoHeight = ((bool) (resources.GetObject("progressBar.Properties.AutoHeight")));
			// 
			// simpleButtonStop
			// 
			this.simpleButtonStop.AccessibleDescription = null;
			this.simpleButtonStop.AccessibleName = null;
			resources.ApplyResources(this.simpleButtonStop, "simpleButtonStop");
			this.simpleButtonStop.Appearance.BackColor = Color.Transparent;
			this.simpleButtonStop.Appearance.Options.UseBackColor = true;
			this.simpleButtonStop.BackgroundImage = null;
			this.simpleButtonStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.simpleButtonStop.Image = global::ZENTALIO.Properties.Resources.cancel;
			this.simpleButtonStop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButtonStop.Name = "simpleButtonStop";
			this.simpleButtonStop.Click += new EventHandler(this.simpleButtonStop_Click);
			// 
			// FindMemberForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.defaultToolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean) (resources.GetObject("$this.AllowHtmlText"))));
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
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindMemberForm";
			this.ShowIcon = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
			this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType) (resources.GetObject("$this.ToolTipIconType"))));
			this.Shown += new EventHandler(this.FindMemberForm_Shown);
			this.FormClosing += new FormClosingEventHandler(this.FindMemberForm_FormClosing);
			((System.ComponentModel.ISupportInitialize) this.textEditCallsign.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) this.gridControlMembers).EndInit();
			((System.ComponentModel.ISupportInitialize) this.gridViewMembers).EndInit();
			((System.ComponentModel.ISupportInitialize) this.progressBar.Properties).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// Carries the query and the member array to the worker and the sorted matches back. Counter
	/// and GetPercent, used for progress, come from ProcessEnvironment.
	/// </summary>
	internal class FindMemberEnvironment : ProcessEnvironment
	{
		private string call;
		private CustomMember[] members;
		private MemberBox[] boxes;

		/// <summary>
		/// Already trimmed and uppercased by performSearch.
		/// </summary>
		public string Call
		{
			get { return call;}
			set { call = value; }
		}

		public CustomMember[] Members
		{
			get { return members; }
			set { members = value; }
		}

		/// <summary>
		/// Null until a run finishes without cancellation, then holds the matches sorted by
		/// callsign.
		/// </summary>
		public MemberBox[] Boxes
		{
			get { return boxes; }
			set { boxes = value; }
		}

		public FindMemberEnvironment()
		{}
	}
}
