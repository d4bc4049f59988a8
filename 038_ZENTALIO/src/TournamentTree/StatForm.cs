/*
 * Shows statistics for a tournament's members in a dialog, computing them on a BackgroundWorker
 * and listing the results in a tree. Execute creates the form, assigns the tournament and the
 * selected node, and calls the form's Execute. When the form is shown, createView chooses which
 * member arrays to scan from the node's type, fills a FolderStatEnvironment and starts the worker.
 * doWorkHandler turns each member into an action box, feeds it to the matching stats object and
 * reports progress. workerCompletedHandler then shows counts, an error or a cancel message, while
 * the Stop button and FormClosing control cancellation and closing during the run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.XForms;

using ZENTALIO.Core;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Action;

namespace ZENTALIO.TournamentTree
{
  public class StatForm : Forms.BaseForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.ProgressBarControl progressBar;
    private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    private TreeView treeView;
    /// <summary>
    /// Shown only while the worker runs; clicking it requests cancellation.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton simpleButtonStop;

    /// <summary>
    /// Must be set before the form is shown, because createView, actionSite and
    /// workerCompletedHandler all dereference it.
    /// </summary>
    private Tournament tournament;
    /// <summary>
    /// Selected tree node; null or a TournamentNode means the whole tournament, including SWL
    /// members.
    /// </summary>
    private CustomNode tournamentNode;
    /// <summary>
    /// Cached by actionSite on first access.
    /// </summary>
    private IActionSite m_site;
    /// <summary>
    /// Worker for the current run; workerCompletedHandler sets it back to null, so null means no
    /// run is active.
    /// </summary>
    private BackgroundWorker bw;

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

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatForm));
      this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
      this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
      this.treeView = new System.Windows.Forms.TreeView();
      this.simpleButtonStop = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // progressBar
      // 
      resources.ApplyResources(this.progressBar, "progressBar");
      this.progressBar.Name = "progressBar";
      // 
      // simpleButtonClose
      // 
      resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
      this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.simpleButtonClose.Name = "simpleButtonClose";
      this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
      // 
      // treeView
      // 
      resources.ApplyResources(this.treeView, "treeView");
      this.treeView.Name = "treeView";
      this.treeView.ShowPlusMinus = false;
      this.treeView.ShowRootLines = false;
      this.treeView.TabStop = false;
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
      this.simpleButtonStop.TabStop = false;
      this.simpleButtonStop.Click += new System.EventHandler(this.simpleButtonStop_Click);
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.simpleButtonClose;
      this.Controls.Add(this.simpleButtonStop);
      this.Controls.Add(this.treeView);
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this.simpleButtonClose);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "StatForm";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StatForm_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    public StatForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

    }

    /// <summary>
    /// No worker exists yet, so this puts the controls in their idle state.
    /// </summary>
    protected override void InitializeForm()
    {
      setControlsState();
    }

    public Tournament Tournament 
    {
      get { return tournament; }
      set { tournament = value; }
    }

    public CustomNode TournamentNode 
    {
      get { return tournamentNode; }
      set { tournamentNode = value; }
    }
    public static void Execute(Tournament tournament, CustomNode tournamentNode)
    {
      StatForm f = new StatForm();
      f.Tournament = tournament;
      f.TournamentNode = tournamentNode;
      // Both properties are assigned before Execute, since createView reads them once the form is
      // shown.
      f.Execute();
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      // The scan starts only after base shown handling, so the dialog is already visible while the
      // worker runs.
      createView();
    }

    private IActionSite actionSite 
    {
      // First used from createActionBox, which runs on the worker thread.
      get {
        if (m_site == null)
          return m_site = tournament.GetActionSite();

        return m_site;
      }
    }
    private void simpleButtonClose_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    private void setControlsState()
    {
      // While busy, progress and Stop are visible and Close is disabled; otherwise the reverse.
      if (isBusy)
      {
        progressBar.Visible = true;
        simpleButtonStop.Visible = true;
        simpleButtonClose.Enabled = false;
        return;
      }

      progressBar.Visible = false;
      simpleButtonStop.Visible = false;
      simpleButtonClose.Enabled = true;
    }

    private string getItemPath(ITournamentItem item)
    {
      string[] paths = TournamentUtils.GetMemberPathReverse(item, true);
      // Path segments are joined with " / ", so ["A", "B"] becomes "A / B"; an empty array gives
      // an empty string.
      if (paths.Length > 0)
        return string.Join(" / ", paths);

      return string.Empty;
    }

    private void createView()
    {
      clearView();

      // Placeholder text that stays visible until the worker completes.
      treeView.Nodes.Add(Properties.Resources.StatForm_ProcessStarted);

      FolderStatEnvironment environment = new FolderStatEnvironment();

      if (tournamentNode == null || tournamentNode is TournamentNode)
      {
        // Only this branch fills SWLs, so only whole-tournament runs get a second SWL section and
        // a longer count.
        environment.Members = Tournament.Members.ToCustomArray();
        environment.MembersNodeText = Properties.Resources.TournamentObserver_FolderMembers;

        environment.SWLs = Tournament.SWLMembers.ToCustomArray();
      }
      else if (tournamentNode is MembersNode)
      {
        environment.Members = ((MembersNode)(tournamentNode)).Target.ToCustomArray();
        environment.MembersNodeText = Properties.Resources.TournamentObserver_FolderMembers;
      }
      else if (tournamentNode is SWLMembersNode)
      {
        environment.Members = ((SWLMembersNode)(tournamentNode)).Target.ToCustomArray();
        environment.MembersNodeText = Properties.Resources.TournamentObserver_FolderSWLMembers;
      }
      else if (tournamentNode is GroupNode)
      {
        environment.Members = ((GroupNode)tournamentNode).Target.Members.ToCustomArray();
        environment.MembersNodeText = getItemPath(((GroupNode)tournamentNode).Target);
      }
      else if (tournamentNode is SWLGroupNode)
      {
        environment.Members = ((SWLGroupNode)tournamentNode).Target.Members.ToCustomArray();
        environment.MembersNodeText = getItemPath(((SWLGroupNode)tournamentNode).Target);
      }
      else
        return;

      // A new worker is created for each run, wired to report progress and to accept cancellation.
      bw = new System.ComponentModel.BackgroundWorker();

      bw.DoWork += new DoWorkEventHandler(doWorkHandler);

      bw.WorkerReportsProgress = true;
      bw.WorkerSupportsCancellation = true;

      bw.ProgressChanged += new ProgressChangedEventHandler(progressChangedHandler);
      bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerCompletedHandler);

      bw.RunWorkerAsync(environment);

      // The worker is now busy, so this switches the controls to the running state.
      setControlsState();
    }

    private void clearView()
    {
      treeView.Nodes.Clear();
      // Processes pending window messages so the cleared tree can repaint before more nodes are
      // added.
      Application.DoEvents();
    }

    private void cancelAsync()
    {
      // CancelAsync only sets a flag; doWorkHandler checks it after each member.
      if (bw != null)
        bw.CancelAsync();
    }

    private bool isBusy 
    {
      get { return bw != null && bw.IsBusy; }
    }

    /// <summary>
    /// Runs on a worker thread, so it touches only the environment and never the controls.
    /// </summary>
    private void doWorkHandler(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      FolderStatEnvironment environment = e.Argument as FolderStatEnvironment;

      if (worker == null || environment == null || environment.Members == null)
        return;

      int count = environment.Members.Length + (environment.SWLs != null ? environment.SWLs.Length : 0);
      int index = 0;

      // Progress is reported every step items, e.g. count 45 gives 45 / 20 + 1 = 3; a count below
      // 20 gives step 1, so every item reports.
      int step = count / 20 + 1;

      environment.Counter("Count").Set(count);
      for (int i = 0; i < environment.Members.Length; ++i)
      {
        // Processed is set before the increment, so it counts only the items finished before this
        // one.
        environment.Counter("Processed").Set(index++);
        IActionBox b = createActionBox(environment.Members[i]);
        if (b != null)
          environment.MembersStat.Process(b);

        // The check uses the already incremented index, so with step 3 reports happen after items
        // 3, 6, 9 and so on.
        if (index % step == 0)
          worker.ReportProgress(environment.GetPercent("Processed", "Count"), environment);

        if (worker.CancellationPending)
        {
          e.Cancel = true;
          break;
        }
      }

      // The SWL loop is skipped once the members loop has been cancelled, and index continues from
      // where that loop stopped.
      if (!e.Cancel && environment.SWLs != null)
      {
        for(int i = 0; i < environment.SWLs.Length; ++i)
        {
          environment.Counter("Processed").Set(index++);
          IActionBox b = createActionBox(environment.SWLs[i]);
          if (b != null)
            environment.SWLsStat.Process(b);

          if (index % step == 0)
            worker.ReportProgress(environment.GetPercent("Processed", "Count"), environment);

          if (worker.CancellationPending)
          {
            e.Cancel = true;
            break;
          }
        }
      }
      
      e.Result = environment;
    }

    private void progressChangedHandler(object sender, ProgressChangedEventArgs e)
    {
      // Runs on the UI thread; the percent is recomputed from the shared environment rather than
      // taken from e.ProgressPercentage.
      FolderStatEnvironment environment = e.UserState as FolderStatEnvironment;
      if (environment != null)
        progressBar.Position = environment.GetPercent("Processed", "Count");
    }

    private void workerCompletedHandler(object sender, RunWorkerCompletedEventArgs e)
    {
      // Cleared first so that isBusy is false for setControlsState and for any later close
      // attempt.
      bw = null;
      if (e.Error != null)
      {
        clearView();
        treeView.Nodes.Add(e.Error.Message);
      }
      else if (!e.Cancelled)
      {
        FolderStatEnvironment environment = e.Result as FolderStatEnvironment;
        if (environment != null)
        {
          environment.Stop();
          clearView();

          treeView.BeginUpdate();
          try
          {
            // The root node is labelled with the tournament name, and the first child uses the
            // label chosen in createView.
            TreeNode tn = treeView.Nodes.Add(Tournament.Name);

            TreeNode n1 = tn.Nodes.Add(environment.MembersNodeText);
            n1.Nodes.Add(string.Format(Properties.Resources.StatForm_Count_Fmt, environment.MembersStat.CntBox));
            n1.Nodes.Add(string.Format(Properties.Resources.StatForm_Country_Fmt, environment.MembersStat.CntCountries));
            n1.Nodes.Add(string.Format(Properties.Resources.StatForm_Continent_Fmt, environment.MembersStat.CntContinent));
            n1.Nodes.Add(string.Format(Properties.Resources.StatForm_QSO_Fmt, environment.MembersStat.CntQso));
            
            // SWLs is set only for whole-tournament runs, which add a second section with the same
            // four counts.
            if (environment.SWLs != null)
            {
              n1 = tn.Nodes.Add(Properties.Resources.TournamentObserver_FolderSWLMembers);
              n1.Nodes.Add(string.Format(Properties.Resources.StatForm_Count_Fmt, environment.SWLsStat.CntBox));
              n1.Nodes.Add(string.Format(Properties.Resources.StatForm_Country_Fmt, environment.SWLsStat.CntCountries));
              n1.Nodes.Add(string.Format(Properties.Resources.StatForm_Continent_Fmt, environment.SWLsStat.CntContinent));
              n1.Nodes.Add(string.Format(Properties.Resources.StatForm_QSO_Fmt, environment.SWLsStat.CntQso));
            }

            treeView.ExpandAll();
          }
          finally
          {
            treeView.EndUpdate();
          }
        }
      }
      else
      {
        clearView();
        treeView.Nodes.Add(Properties.Resources.StatForm_ProcessCancelled);
      }

      setControlsState();
    }

    private IActionBox createActionBox(CustomMember member)
    {
      IActionBox result;

      // SWL members go to the SWL action factory and all others to the regular one; a null result
      // is skipped by the caller.
      if (member is SWLMember)
        result = ((ICustomActionFactory)actionSite.SWLActionFactory).CreateActionBox(member);
      else 
        result = ((ICustomActionFactory)actionSite.ActionFactory).CreateActionBox(member);
      
      return result;
    }

    private void simpleButtonStop_Click(object sender, System.EventArgs e)
    {
      cancelAsync();
    }

    private void StatForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing, including through the title bar, is refused while the worker runs, so Stop must
      // be used and the run must complete first.
      e.Cancel = isBusy;
    }

  }
}
