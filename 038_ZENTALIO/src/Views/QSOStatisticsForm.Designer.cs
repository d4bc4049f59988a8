namespace ZENTALIO.Views {
    public class QSOStatisticsForm : ZENTALIO.Forms.BaseForm {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.GridControl gridControl;
        private ZENTALIO.Core.Action.IActionBox actionBox;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants
        private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(ZENTALIO.Views.QSOStatisticsForm));
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonClose
            // 
            manager.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // gridView
            // 
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // gridControl
            // 
            manager.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                        this.gridView});
            // 
            // QSOStatisticsForm
            // 
            manager.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButtonClose;
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.gridControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QSOStatisticsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public QSOStatisticsForm() {
            InitializeComponent();
        }

        private void simpleButtonClose_Click(object sender, System.EventArgs e) {
            Close();
        }

        public void SetActionBox(ZENTALIO.Core.Action.IActionBox actionBox) {
            this.actionBox = actionBox;
        }

        protected override void LoadControls() {
            createStatView();
        }

        private void createStatView() {
            if (actionBox != null) {
                Text = string.Format("{0}: {1}", Text, actionBox.Callsign);
                QSOStatistics stat = new QSOStatistics(actionBox);
                ZENTALIO.Core.Utils.Band[] bands = stat.GetBands();
                string[] modes = stat.GetModes();
                System.Data.DataTable dataTable = new System.Data.DataTable("statistics");
                dataTable.Columns.Add("Band", typeof(string));
                foreach (string mode in modes) {
                    dataTable.Columns.Add(mode, typeof(int));
                }
                dataTable.Columns.Add("Total", typeof(int));
                foreach (ZENTALIO.Core.Utils.Band band in bands) {
                    System.Data.DataRow dataRow = dataTable.NewRow();
                    int bandTotal = 0;
                    dataRow["Band"] = getBandCaption(band);
                    foreach (string mode in modes) {
                        int count = stat.GetCount(band, mode);
                        if (count != 0) {
                            dataRow[mode] = count;
                            bandTotal += count;
                        }
                    }
                    dataRow["Total"] = bandTotal;
                    dataTable.Rows.Add(dataRow);
                }
                gridControl.DataSource = dataTable;
                foreach (string mode in modes) {
                    gridView.Columns[mode].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
                gridView.Columns["Total"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            }
        }
        
        private string getBandCaption(ZENTALIO.Core.Utils.Band band) {
            if (band != null && !band.IsEmpty)
                return string.Format("{0} ({1})", band.CaptionMetres, 
                    ZENTALIO.Core.Utils.Bands.GetCaptionMHz(band.FreqKHz, " MHz"));
            return "Unknown";
        }

    }
}
