/*
 * Shows a modal dialog that lists the callsigns the action engine reports as missing files, each
 * with a count, and returns the one the user picks. The caller builds it through Create, which
 * requires a tournament. When the form is shown, createView gets an engine from the tournament's
 * action site and runs GetMissingFiles on a BackgroundWorker. On completion the results become a
 * two-column DataTable bound to the grid. While the worker runs, the grid and both buttons are
 * disabled and the form refuses to close; afterwards OK is enabled only when the focused row holds
 * a real count, and the pick is read through SelectedCallsign.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using ZENTALIO.Core.Project;
using ZENTALIO.Core.Action;
using ZENTALIO.Properties;
using ZENTALIO.Forms;

namespace ZENTALIO.TournamentTree
{
    public class CreateMissingLogSelector : BaseForm
    {
        private Tournament tournament;
        /// <summary>
        /// Set only by selectAndExit, so it stays null when the dialog is cancelled or closed
        /// without a pick.
        /// </summary>
        private string selectedCallsign;
        /// <summary>
        /// Holds the worker for the current load; it is non-null only from createView until
        /// workerCompletedHandler clears it, and isBusy depends on that.
        /// </summary>
        private BackgroundWorker bw;

        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridControlCalls;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCalls;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCallsign;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCount;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBar;

        public CreateMissingLogSelector()
        {
            InitializeComponent();
        }

        protected override void InitializeForm()
        {
            // No worker exists yet at this point, so isBusy is false and the progress bar stays
            // hidden until createView starts the load.
            setControlsState();
            this.marqueeProgressBar.Text = Resources.CreateMissingLogSelector_Loading_Msg;
        }

        /// <summary>
        /// Rejects a null tournament up front. A form built with the constructor alone, without
        /// SetTournament, keeps a null tournament, and createView then throws when the form is
        /// shown.
        /// </summary>
        public static CreateMissingLogSelector Create(Tournament tournament)
        {
            if (tournament == null)
            {
                throw new ArgumentNullException();
            }
            CreateMissingLogSelector control = new CreateMissingLogSelector();
            control.SetTournament(tournament);
            return control;
        }

        public void SetTournament(Tournament tournament)
        {
            this.tournament = tournament;
        }

        public string SelectedCallsign
        {
            // Gives an empty string instead of null when nothing was chosen, for example after
            // Cancel.
            get { return (selectedCallsign == null) ? string.Empty : selectedCallsign; }
        }

        private IActionSite getActionSite()
        {
            if (tournament == null)
            {
                throw new ArgumentNullException("tournament");
            }
            IActionSite actionSite = tournament.GetActionSite();
            if (actionSite == null)
            {
                throw new ArgumentNullException("ActionSite");
            }
            return actionSite;
        }

        private void CreateMissingLogSelector_Shown(object sender, EventArgs e)
        {
            createView();
        }

        private void setControlsState()
        {
            if (isBusy)
            {
                setMarqueProgress(true);
                gridControlCalls.Enabled = false;
                simpleButtonOk.Enabled = false;
                simpleButtonCancel.Enabled = false;
            }
            else
            {
                setMarqueProgress(false);
                gridControlCalls.Enabled = true;
                // Stays disabled on the "not found" placeholder row, because getSelectedRow treats
                // a row whose Count is DBNull as no selection.
                simpleButtonOk.Enabled = (getSelectedRow() != null);
                simpleButtonCancel.Enabled = true;
            }
        }

        private void setMarqueProgress(bool enabled)
        {
            marqueeProgressBar.Enabled = enabled;
            marqueeProgressBar.Visible = enabled;
        }

        private void clearView()
        {
            gridControlCalls.DataSource = null;
            // Pumps pending messages so the grid repaints empty before the new load begins.
            Application.DoEvents();
        }

        private void createView()
        {
            if (tournament == null)
            {
                throw new ArgumentNullException("tournament");
            }
            IActionSite actionSite = tournament.GetActionSite();
            if (actionSite == null)
            {
                throw new ArgumentNullException("ActionSite");
            }
            // The cast to ICustomActionFactory throws if the factory is not one. The engine is
            // checked with "as", so a result of another type reaches the null check below.
            IActionEngine engine = ((ICustomActionFactory)actionSite.ActionFactory).CreateActionEngine() as IActionEngine;
            if (engine == null)
            {
                throw new ArgumentNullException("ActionEngine");
            }
            clearView();
            MissingFileSelectorEnvironment data = new MissingFileSelectorEnvironment();
            data.Engine = engine;
            // A fresh worker is made on each call, and both handlers are attached before
            // RunWorkerAsync so completion is never missed.
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(doWorkHandler);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerCompletedHandler);
            bw.RunWorkerAsync(data);
            // Runs after RunWorkerAsync, so isBusy is already true and the controls lock while the
            // load is in progress.
            setControlsState();
        }

        private bool isBusy
        {
            get { return ((bw != null) && bw.IsBusy); }
        }

        private void doWorkHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            MissingFileSelectorEnvironment data = e.Argument as MissingFileSelectorEnvironment;
            // Any missing piece leaves e.Result null, and the completion handler then binds
            // nothing.
            if ((worker == null) || (data == null) || (data.Engine == null))
            {
                return;
            }
            // Runs on a pool thread with no progress mediator, so the marquee shows only that work
            // is under way, not how far it has got.
            data.MissingFiles = data.Engine.GetMissingFiles((IProgressMediator)null);
            e.Result = data;
        }

        private void workerCompletedHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared first so that isBusy is false when setControlsState runs at the end, and the
            // form can close again.
            bw = null;
            // Result is null when the worker returned early; if the worker threw, e.Result is not
            // read, since that would rethrow the error here, and the grid stays empty.
            MissingFileSelectorEnvironment data = (e.Error == null) ? e.Result as MissingFileSelectorEnvironment : null;
            if (data != null)
            {
                data.Stop();
                gridControlCalls.DataSource = getCallsTable(data.MissingFiles);
            }
            setControlsState();
        }
        
        private DataTable getCallsTable(IMissingFiles missingFiles)
        {
            DataTable table = new DataTable("calls");
            table.Columns.Add("Callsign", typeof(string));
            table.Columns.Add("Count", typeof(int));
            // A null or empty list gives one placeholder row, "not found", whose Count stays
            // DBNull. Two missing files, A with 3 and B with 1, give two rows, (A, 3) and (B, 1).
            if ((missingFiles != null) && (missingFiles.Count > 0))
            {
                foreach (IMissingFile missingFile in missingFiles)
                {
                    DataRow row = table.NewRow();
                    row["Callsign"] = missingFile.Callsign;
                    row["Count"] = missingFile.Count;
                    table.Rows.Add(row);
                }
            }
            else
            {
                DataRow row = table.NewRow();
                row["Callsign"] = "not found";
                table.Rows.Add(row);
            }
            return table;
        }

        private void gridViewMembers_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when the double-click lands on a data row, not on the header or on empty
            // grid space.
            if (Helper.GridViewMouseInRow(gridViewCalls))
            {
                selectAndExit();
            }
        }

        private void gridViewMembers_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on the placeholder row does nothing, since selectAndExit finds no valid
            // selected row.
            if (e.KeyCode == Keys.Return)
            {
                selectAndExit();
            }
        }

        private void gridViewMembers_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            setControlsState();
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            selectAndExit();
        }

        private void selectAndExit()
        {
            DataRow row = getSelectedRow();
            if (row != null)
            {
                // The Callsign column is typed string by getCallsTable, so this cast matches what
                // the table holds.
                selectedCallsign = (string)row["Callsign"];
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        
        private DataRow getSelectedRow()
        {
            DataRow row = Helper.GridViewCurrentDataRow(gridViewCalls);
            // Returns null both when no row is focused and for the placeholder row, which are the
            // two cases that keep OK disabled.
            return ((row != null) && (row["Count"] != System.DBNull.Value)) ? row : null;
        }

        private void CreateMissingLogSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close while the worker runs. Cancel is also disabled then, so the
            // dialog can only close after the load completes.
            e.Cancel = isBusy;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the two grid columns to the Callsign and Count fields built by getCallsTable,
        /// makes the grid read-only, and wires the grid, Shown and FormClosing events. OK is the
        /// accept button and Cancel, which closes with DialogResult.Cancel, is the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateMissingLogSelector));
            this.gridControlCalls = new DevExpress.XtraGrid.GridControl();
            this.gridViewCalls = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnCallsign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.marqueeProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((ISupportInitialize)(this.gridControlCalls)).BeginInit();
            ((ISupportInitialize)(this.gridViewCalls)).BeginInit();
            ((ISupportInitialize)(this.marqueeProgressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlCalls
            // 
            resources.ApplyResources(this.gridControlCalls, "gridControlCalls");
            this.gridControlCalls.MainView = this.gridViewCalls;
            this.gridControlCalls.Name = "gridControlCalls";
            this.gridControlCalls.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCalls});
            // 
            // gridViewCalls
            // 
            this.gridViewCalls.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnCallsign,
            this.gridColumnCount});
            this.gridViewCalls.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewCalls.GridControl = this.gridControlCalls;
            this.gridViewCalls.Name = "gridViewCalls";
            this.gridViewCalls.OptionsBehavior.Editable = false;
            this.gridViewCalls.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewCalls.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewCalls.OptionsView.ShowGroupPanel = false;
            this.gridViewCalls.OptionsView.ShowIndicator = false;
            this.gridViewCalls.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewMembers_SelectionChanged);
            this.gridViewCalls.KeyDown += new KeyEventHandler(this.gridViewMembers_KeyDown);
            this.gridViewCalls.DoubleClick += new EventHandler(this.gridViewMembers_DoubleClick);
            // 
            // gridColumnCallsign
            // 
            resources.ApplyResources(this.gridColumnCallsign, "gridColumnCallsign");
            this.gridColumnCallsign.FieldName = "Callsign";
            this.gridColumnCallsign.Name = "gridColumnCallsign";
            // 
            // gridColumnCount
            // 
            this.gridColumnCount.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumnCount.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumnCount, "gridColumnCount");
            this.gridColumnCount.FieldName = "Count";
            this.gridColumnCount.MaxWidth = 100;
            this.gridColumnCount.Name = "gridColumnCount";
            this.gridColumnCount.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new EventHandler(this.simpleButtonOk_Click);
            // 
            // marqueeProgressBar
            // 
            resources.ApplyResources(this.marqueeProgressBar, "marqueeProgressBar");
            this.marqueeProgressBar.Name = "marqueeProgressBar";
            this.marqueeProgressBar.Properties.ShowTitle = true;
            // 
            // CreateMissingLogSelector
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.marqueeProgressBar);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.gridControlCalls);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateMissingLogSelector";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Shown += new EventHandler(this.CreateMissingLogSelector_Shown);
            this.FormClosing += new FormClosingEventHandler(this.CreateMissingLogSelector_FormClosing);
            ((ISupportInitialize)(this.gridControlCalls)).EndInit();
            ((ISupportInitialize)(this.gridViewCalls)).EndInit();
            ((ISupportInitialize)(this.marqueeProgressBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
