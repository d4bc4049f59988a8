/*
 * Dialog that runs a batch job over every member under a selected tournament tree node on a
 * BackgroundWorker, showing progress and allowing stop and resume. The static Execute sets the
 * tournament and node, shows the dialog and returns whether the run finished. Start validates the
 * chosen parts and destination folder, then builds a fresh worker. The worker walks the members
 * from lastIndex onward and reports progress to the UI. The completion handler restores the
 * buttons, and a successful run closes the dialog. The chosen parts and folder are stored under a
 * registry subkey per tournament, and closing is blocked while a worker is busy.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using ZENTALIO.Core.Project;
using ZENTALIO.Forms;
using DevExpress.XtraEditors.Controls;

namespace ZENTALIO.TournamentTree
{
	public class BatchJobForm : ZENTALIO.Forms.BaseDialogForm
	{    
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.SimpleButton btnStop;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.LabelControl lblProgress;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.ButtonEdit buttonEditDestinationFolder;
        private DevExpress.XtraEditors.LabelControl labelControlTournamentNode;
        private DevExpress.XtraEditors.TextEdit textEditTournamentNode;
        private DevExpress.XtraEditors.CheckEdit checkEditUBN;
        private DevExpress.XtraEditors.CheckEdit checkEditProtocol;
        private DevExpress.XtraEditors.CheckEdit checkEditClaim;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.LabelControl labelControlCreateWhat;
        private System.ComponentModel.BackgroundWorker backJob;

		/// <summary>
		/// Index of the last member processed; -1 means none. It survives a stop, so the next Start
		/// resumes after it: stopping after index 4 makes the next run begin at 5.
		/// </summary>
		private int lastIndex = -1;
        private Core.Project.Tournament tournament;
        private CustomNode tournamentNode;
        private bool jobComplete;

		public BatchJobForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.FormClosing += new FormClosingEventHandler(this.BatchJobForm_FormClosing);
			// With no worker yet, acceptThreadState enables Start and Close and disables Stop.
			if (!isDesignMode)
			{
				acceptThreadState();	
			}
		}

        /// <summary>
        /// Both fields are assigned before Execute because getJobKey and getNodeName read them. The
        /// result is true only if a run ended without error or cancellation.
        /// </summary>
        public static bool Execute(Tournament tournament, CustomNode tournamentNode)
        {

            BatchJobForm dlg = new BatchJobForm();
            dlg.tournament = tournament;
            dlg.tournamentNode = tournamentNode;
            dlg.Execute();

            return dlg.JobComplete;
        }

        public Tournament Tournament
        {
            get { return this.tournament; }
            set { this.tournament = value; }
        }

        public CustomNode TournamentNode
        {
            get { return this.tournamentNode; }
            set { this.tournamentNode = value; }
        }

        public bool JobComplete
        {
            get {return jobComplete;}
        }

        protected override void ReadSettings(Common.Registry.IRegistryKey key)
        {
            base.ReadSettings(key);
            Common.Registry.IRegistryKey jobKey = getJobKey(key);
            // Parts are stored as the integer of the flag set; when no value is saved, the current
            // checkbox state is the default.
            int value = jobKey.ReadInteger("Parts", (int)getParts());
            setParts((BatchJobPart)value);
            buttonEditDestinationFolder.Text = jobKey.ReadString("DestinationFolder", getDestinationFolder());
        }

        protected override void WriteSettings(Common.Registry.IRegistryKey key)
        {
            base.WriteSettings(key);
            Common.Registry.IRegistryKey jobKey = getJobKey(key);
            jobKey.WriteInteger("Parts", (int)getParts());
            jobKey.WriteString("DestinationFolder", getDestinationFolder());
        }

        private Common.Registry.IRegistryKey getJobKey(Common.Registry.IRegistryKey key)
        {
            // Settings are kept per tournament, so tournament must be set before settings are read
            // or written.
            Common.Registry.IRegistryKey tkey = ZENTALIO.Classes.Registry.GetTournamentSubKey(key, tournament);
            return tkey;
        }

        private string getDestinationFolder()
        {
            return buttonEditDestinationFolder.Text.Trim();
        }

        private BatchJobPart getParts()
        {
            // Each checked box adds its flag: UBN and Protocol checked gives UBN | Protocol;
            // nothing checked leaves Empty, which validateControls rejects.
            BatchJobPart parts = BatchJobPart.Empty;
            if (checkEditUBN.Checked)
            {
               parts |= BatchJobPart.UBN;
            }

            if (checkEditClaim.Checked)
            {
                parts |= BatchJobPart.Claim;
            }

            if (checkEditProtocol.Checked)
            {
                parts |= BatchJobPart.Protocol;
            }
            return parts;
        }

        private void setParts(BatchJobPart parts)
        {
            checkEditUBN.Checked = (parts & BatchJobPart.UBN) != 0;
            checkEditProtocol.Checked = (parts & BatchJobPart.Protocol) != 0;
            checkEditClaim.Checked = (parts & BatchJobPart.Claim) != 0;
        }

        private string getNodeName()
        {
            // The type checks run in order. Member folders show a fixed resource name, groups show
            // their path, and any other node shows an empty string.
            if (tournamentNode is MembersNode)
            {
                return Properties.Resources.TournamentObserver_FolderMembers;
            }

            if (tournamentNode is SWLMembersNode)
            {
                return Properties.Resources.TournamentObserver_FolderSWLMembers;
            }

            if (tournamentNode is GroupNode)
            {
                return getItemPath(((GroupNode)tournamentNode).Target);
            }

            if (tournamentNode is SWLGroupNode)
            {
                return getItemPath(((SWLGroupNode)tournamentNode).Target);
            }

            return string.Empty;
        }

        private CustomMember[] getMembers()
        {
            // Returns null when the node's target is not an ITournamentItem.
            ITournamentItem item = tournamentNode.Target as ITournamentItem;
            if (item != null)
            {
                return TournamentUtils.GetMembers(item);
            }
            return null;
        }

        private string getItemPath(ITournamentItem item)
        {
             string[] path = TournamentUtils.GetMemberPathReverse(item, true);

             // The parts are joined with " / ", so ["A", "B"] becomes "A / B"; an empty path gives
             // an empty string.
             if (path.Length > 0)
             {
                 return string.Join(" / ", path);
             }
             return string.Empty;
        }

        protected override void LoadControls()
        {

            textEditTournamentNode.Text = getNodeName();         
        }

        private void buttonEditDestinationFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.RootFolder = Environment.SpecialFolder.MyComputer;
            dialog.Description = Properties.Resources.BatchJobForm_SelectDestination;
            // The text changes only when the user confirms with OK.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                buttonEditDestinationFolder.Text = dialog.SelectedPath;
            }
        }

        private bool validateControls()
        {
            // The first failed check shows a warning, moves focus to the control to fix, and stops
            // further checks.
            if (getParts() == BatchJobPart.Empty)
            {
                Dialog.WarningDlg(Properties.Resources.BatchJobForm_JobCheckRequired);
                checkEditClaim.Focus();
                return false;
            }
            
            if (string.IsNullOrEmpty(getDestinationFolder()))
            {
                Dialog.WarningDlg(Properties.Resources.BatchJobForm_DestinationRequired);
                buttonEditDestinationFolder.Focus();
                return false;
            }
            return true;
        }

        private void btnStart_Click(object sender, System.EventArgs e)
        {   
            if (!validateControls()) 
            {
                return;
            }
                
             // A new worker is built for each start; after the previous run, the completion
             // handler leaves backJob null.
             backJob = new BackgroundWorker();
             backJob.DoWork += new DoWorkEventHandler(doWorkJob);
             backJob.RunWorkerCompleted += new RunWorkerCompletedEventHandler(runWorkerCompleted);
             backJob.ProgressChanged += new ProgressChangedEventHandler(progressChanged);
             backJob.WorkerReportsProgress = true;
             backJob.WorkerSupportsCancellation = true;
             backJob.RunWorkerAsync();
             
             // Called after RunWorkerAsync so IsBusy is already true: Start and Close are disabled
             // and Stop is enabled.
             acceptThreadState();
        }

        private void doWorkJob(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CustomMember[] members = getMembers();
                    
            // Returning here without setting Cancel makes runWorkerCompleted take the success
            // branch.
            if (members == null)
            {
                   return;
            }

            BatchJobAction action = BatchJobAction.Create(Tournament, 
                   TournamentNode.Target as ITournamentItem, 
                   getParts(), 
                   getDestinationFolder());
    
            JobState progressState = new JobState();
            progressState.Total = members.Length;
    
            // Begins after lastIndex, so a restarted run skips the members already processed.
            for (int i = lastIndex + 1; i < members.Length; i++)
            {
                action.Process(members[i]);
                // Recorded before the cancellation check, so the member just processed counts as
                // done when the run is stopped.
                lastIndex = i;
    
                // Processed holds the zero-based index of the member just finished.
                progressState.Processed = i;
    
                ((BackgroundWorker)sender).ReportProgress(progressState.Percent, progressState);
    
                // Cancellation is checked only between members, so a stop lets the current member
                // finish first.
                if (((BackgroundWorker)sender).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void progressChanged(Object sender, ProgressChangedEventArgs e) 
        {
          // The BackgroundWorker raises ProgressChanged on the thread that started it, so the
          // labels and bar are updated there.
          JobState progressState = e.UserState as JobState;

          if (progressState != null)
          {
             lblProgress.Text = string.Format(Properties.Resources.BatchJobForm_ProgressFmt,
                progressState.Processed,
                progressState.Total,
                progressState.Percent);

                progressBar.Position = progressState.Percent;
          }
        }

        private void runWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {             
           // Cleared before acceptThreadState so isRunning reports false and Start and Close
           // are enabled again.
           backJob = null;
           acceptThreadState();
           if (e.Error != null)
           {
               lblProgress.Text = e.Error.Message;
               jobComplete = false;
               Dialog.WarningDlg(e.Error.Message);
           }
           else if (e.Cancelled)
           {
               lblProgress.Text = Properties.Resources.BatchJobForm_BatchJobStopped;

               jobComplete = false;
           }
           else
           {
               // Start stays disabled after success. DoEvents repaints the final label and the
               // full bar, and the one-second pause keeps them visible before the form closes.
               btnStart.Enabled = false;
               lblProgress.Text = Properties.Resources.BatchJobForm_BatchJobComplete;
               jobComplete = true;
               progressBar.Position = 100;
               Application.DoEvents();
               System.Threading.Thread.Sleep(1000);
               // Close succeeds because backJob is already null, so the FormClosing handler does
               // not cancel it.
               Close();               
           }
        }

        private void btnStop_Click(object sender, System.EventArgs e)
        {
            performStop();
        }

        private void performStop()
        {
            if (isRunning())
            {
                // CancelAsync only sets CancellationPending; doWorkJob ends at its next check
                // between members.
                backJob.CancelAsync();
            }
        }

        private void acceptThreadState()
        {
            if (isRunning())
            {
                btnStart.Enabled = false;
                btnStop.Enabled = true;
                btnClose.Enabled = false;

            }
            else
            {
                btnStart.Enabled = true;
                btnStop.Enabled = false;
                btnClose.Enabled = true;
            }
        }

        private bool isRunning()
        {
            // backJob is null before the first start and after each completion.
            return backJob != null && backJob.IsBusy;
        }

        private void BatchJobForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close attempt while the worker is busy, including the Cancel button
            // bound to btnClose.
            e.Cancel = isRunning();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Help();
        }

        public override string GetHelpKeyword()
        {
            // Keyword that identifies this dialog's help topic.
            return "batchjob";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchJobForm));
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.lblProgress = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditDestinationFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlTournamentNode = new DevExpress.XtraEditors.LabelControl();
            this.textEditTournamentNode = new DevExpress.XtraEditors.TextEdit();
            this.checkEditUBN = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditProtocol = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditClaim = new DevExpress.XtraEditors.CheckEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlCreateWhat = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDestinationFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTournamentNode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUBN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditClaim.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // labelControlFileName
            // 
            resources.ApplyResources(this.labelControlFileName, "labelControlFileName");
            this.labelControlFileName.Name = "labelControlFileName";
            // 
            // buttonEditDestinationFolder
            // 
            resources.ApplyResources(this.buttonEditDestinationFolder, "buttonEditDestinationFolder");
            this.buttonEditDestinationFolder.Name = "buttonEditDestinationFolder";
            this.buttonEditDestinationFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditDestinationFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditDestinationFolder_ButtonClick);
            // 
            // labelControlTournamentNode
            // 
            resources.ApplyResources(this.labelControlTournamentNode, "labelControlTournamentNode");
            this.labelControlTournamentNode.Name = "labelControlTournamentNode";
            // 
            // textEditTournamentNode
            // 
            resources.ApplyResources(this.textEditTournamentNode, "textEditTournamentNode");
            this.textEditTournamentNode.Name = "textEditTournamentNode";
            this.textEditTournamentNode.Properties.ReadOnly = true;
            this.textEditTournamentNode.TabStop = false;
            // 
            // checkEditUBN
            // 
            resources.ApplyResources(this.checkEditUBN, "checkEditUBN");
            this.checkEditUBN.Name = "checkEditUBN";
            this.checkEditUBN.Properties.Caption = resources.GetString("checkEditUBN.Properties.Caption");
            // 
            // checkEditProtocol
            // 
            resources.ApplyResources(this.checkEditProtocol, "checkEditProtocol");
            this.checkEditProtocol.Name = "checkEditProtocol";
            this.checkEditProtocol.Properties.Caption = resources.GetString("checkEditProtocol.Properties.Caption");
            // 
            // checkEditClaim
            // 
            resources.ApplyResources(this.checkEditClaim, "checkEditClaim");
            this.checkEditClaim.Name = "checkEditClaim";
            this.checkEditClaim.Properties.Caption = resources.GetString("checkEditClaim.Properties.Caption");
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // labelControlCreateWhat
            // 
            resources.ApplyResources(this.labelControlCreateWhat, "labelControlCreateWhat");
            this.labelControlCreateWhat.Name = "labelControlCreateWhat";
            // 
            // BatchJobForm
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.labelControlCreateWhat);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.checkEditClaim);
            this.Controls.Add(this.checkEditProtocol);
            this.Controls.Add(this.checkEditUBN);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.labelControlFileName);
            this.Controls.Add(this.buttonEditDestinationFolder);
            this.Controls.Add(this.labelControlTournamentNode);
            this.Controls.Add(this.textEditTournamentNode);
            this.Name = "BatchJobForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDestinationFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTournamentNode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUBN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditProtocol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditClaim.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
