/*
 * Runs a categorizer over every file in a chosen source folder, sending results to a destination
 * folder in either Processing or Emulate mode, then shows the categorizer's protocol in a
 * read-only log. Execute builds the form, attaches a tournament and shows it modally. The
 * tournament's action site supplies both the categorizer and an identity, and the two folder paths
 * are saved in the registry under a sub-key named by that identity. SetTournament must therefore
 * be called before settings are read or written. During a run the input controls are disabled, and
 * a ProgressMediator moves the progress bar, with Application.DoEvents letting the form repaint
 * inside the synchronous loop.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Common.Registry;
using ZENTALIO.Forms;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Categorize;

namespace ZENTALIO.TournamentTree
{
    public class CategorizeForm : ZENTALIO.Forms.BaseForm
    {
        #region components
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ButtonEdit buttonEditSource;
        private DevExpress.XtraEditors.LabelControl labelControlSource;
        private DevExpress.XtraEditors.LabelControl labelControlDestination;
        private DevExpress.XtraEditors.ButtonEdit buttonEditDestination;
        private DevExpress.XtraEditors.RadioGroup radioGroupMode;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStart;
        private DevExpress.XtraEditors.MemoEdit memoEditLog;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHelp;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategorizeForm));
            this.buttonEditSource = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDestination = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditDestination = new DevExpress.XtraEditors.ButtonEdit();
            this.radioGroupMode = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditLog = new DevExpress.XtraEditors.MemoEdit();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEditSource
            // 
            resources.ApplyResources(this.buttonEditSource, "buttonEditSource");
            this.buttonEditSource.Name = "buttonEditSource";
            this.buttonEditSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditSource.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditSource_ButtonClick);
            // 
            // labelControlSource
            // 
            resources.ApplyResources(this.labelControlSource, "labelControlSource");
            this.labelControlSource.Name = "labelControlSource";
            // 
            // labelControlDestination
            // 
            resources.ApplyResources(this.labelControlDestination, "labelControlDestination");
            this.labelControlDestination.Name = "labelControlDestination";
            // 
            // buttonEditDestination
            // 
            resources.ApplyResources(this.buttonEditDestination, "buttonEditDestination");
            this.buttonEditDestination.Name = "buttonEditDestination";
            this.buttonEditDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditDestination.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditDestination_ButtonClick);
            // 
            // radioGroupMode
            // 
            resources.ApplyResources(this.radioGroupMode, "radioGroupMode");
            this.radioGroupMode.Name = "radioGroupMode";
            this.radioGroupMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroupMode.Properties.Items"), resources.GetString("radioGroupMode.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroupMode.Properties.Items2"), resources.GetString("radioGroupMode.Properties.Items3"))});
            // 
            // simpleButtonStart
            // 
            resources.ApplyResources(this.simpleButtonStart, "simpleButtonStart");
            this.simpleButtonStart.Name = "simpleButtonStart";
            this.simpleButtonStart.Click += new System.EventHandler(this.simpleButtonStart_Click);
            // 
            // memoEditLog
            // 
            resources.ApplyResources(this.memoEditLog, "memoEditLog");
            this.memoEditLog.Name = "memoEditLog";
            this.memoEditLog.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Window;
            this.memoEditLog.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoEditLog.Properties.ReadOnly = true;
            // 
            // progressBarControl
            // 
            resources.ApplyResources(this.progressBarControl, "progressBarControl");
            this.progressBarControl.Name = "progressBarControl";
            // 
            // simpleButtonClose
            // 
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.DialogResult = DialogResult.Cancel;
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // simpleButtonHelp
            // 
            resources.ApplyResources(this.simpleButtonHelp, "simpleButtonHelp");
            this.simpleButtonHelp.Name = "simpleButtonHelp";
            this.simpleButtonHelp.Click += new System.EventHandler(this.simpleButtonHelp_Click);
            // 
            // CategorizeForm
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButtonClose;
            this.Controls.Add(this.simpleButtonHelp);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.progressBarControl);
            this.Controls.Add(this.memoEditLog);
            this.Controls.Add(this.simpleButtonStart);
            this.Controls.Add(this.radioGroupMode);
            this.Controls.Add(this.labelControlDestination);
            this.Controls.Add(this.buttonEditDestination);
            this.Controls.Add(this.labelControlSource);
            this.Controls.Add(this.buttonEditSource);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CategorizeForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public CategorizeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until SetTournament is called; getActionSite throws while it is null.
        /// </summary>
        private Tournament tournament;
        public void SetTournament(Tournament tournament)
        {
            this.tournament = tournament;
        }

        /// <summary>
        /// Throws ArgumentNullException, naming "tournament" or "ActionSite", instead of returning
        /// null, so callers can use the result without checking it.
        /// </summary>
        private IActionSite getActionSite()
        {
            if (tournament == null)
                throw new ArgumentNullException("tournament");
            IActionSite result = tournament.GetActionSite();
            if (result == null)
                throw new ArgumentNullException("ActionSite");
            return result;
        }

        /// <summary>
        /// Asks the site's factory on every call and throws when the site has no factory.
        /// </summary>
        private ICategorizer createCategorizer()
        {
            IActionSite actionSite = getActionSite();
            if (actionSite.ActionFactory == null)
                throw new ArgumentNullException("ActionFactory");
            return actionSite.ActionFactory.CreateCategorizer();
        }

        /// <summary>
        /// Returns only after the modal dialog closes.
        /// </summary>
        public static void Execute(Tournament tournament)
        {
            CategorizeForm form = new CategorizeForm();
            form.SetTournament(tournament);
            form.ShowDialog();
        }

        /// <summary>
        /// Each current text is passed as the default, so a value that is missing from the registry
        /// keeps the text from the designer resources.
        /// </summary>
        protected override void ReadSettings(IRegistryKey key)
        {
            base.ReadSettings(key);
            IRegistryKey categorizerKey = getCategorizerKey(key);
            buttonEditSource.Text = categorizerKey.ReadString("Source", buttonEditSource.Text);
            buttonEditDestination.Text = categorizerKey.ReadString("Destination", buttonEditDestination.Text);
        }

        protected override void WriteSettings(IRegistryKey key)
        {
            base.WriteSettings(key);
            IRegistryKey categorizerKey = getCategorizerKey(key);
            categorizerKey.WriteString("Source", buttonEditSource.Text);
            categorizerKey.WriteString("Destination", buttonEditDestination.Text);
        }

        /// <summary>
        /// Keying settings by the action site's identity lets different sites keep separate folder
        /// pairs.
        /// </summary>
        private IRegistryKey getCategorizerKey(IRegistryKey key)
        {
            IActionSite actionSite = getActionSite();
            return (actionSite != null) ? key.OpenSubKey(actionSite.GetIdentity()) : key;
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButtonHelp_Click(object sender, EventArgs e)
        {
            Help();
        }

        public override string GetHelpKeyword()
        {
            return "categorize";
        }

        /// <summary>
        /// The picker starts at My Computer and uses the label text as its prompt. On cancel the
        /// path is left unchanged.
        /// </summary>
        private void buttonEditSource_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.RootFolder = Environment.SpecialFolder.MyComputer;
            fbd.Description = labelControlSource.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                buttonEditSource.Text = fbd.SelectedPath;
            }
        }

        private void buttonEditDestination_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.RootFolder = Environment.SpecialFolder.MyComputer;
            fbd.Description = labelControlDestination.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                buttonEditDestination.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// The Help button is not in this list, so it stays clickable during a run. DoEvents lets
        /// the disabled state paint before the long loop begins.
        /// </summary>
        private void setControlsEnabled(bool value)
        {
            this.buttonEditSource.Enabled = value;
            this.buttonEditDestination.Enabled = value;
            this.radioGroupMode.Enabled = value;
            this.simpleButtonStart.Enabled = value;
            this.simpleButtonClose.Enabled = value;
            Application.DoEvents();
        }

        /// <summary>
        /// The item values come from the form's resources, and the code matches them against "P".
        /// </summary>
        private CategorizeMode getCategorizeMode()
        {
            string categorizeModeValue = (string)radioGroupMode.EditValue;
            // Only "P", in any letter case, selects Processing; every other value gives Emulate. A null
            // EditValue throws here.
            if (categorizeModeValue.Equals("P", StringComparison.OrdinalIgnoreCase))
            {
                return CategorizeMode.Processing;
            }
            else
                return CategorizeMode.Emulate;
        }

        /// <summary>
        /// The finally block re-enables the controls even if categorizing throws. The exception
        /// then still propagates out of the click handler.
        /// </summary>
        private void simpleButtonStart_Click(object sender, EventArgs e)
        {
            setControlsEnabled(false);
            try
            {
                performCategorize(getCategorizeMode());
            }
            finally
            {
                setControlsEnabled(true);
            }
        }

        /// <summary>
        /// Only the files directly inside the source folder are taken, because GetFiles is given
        /// "*.*" and no subfolder option. An empty or missing path throws before any progress is
        /// shown.
        /// </summary>
        private void performCategorize(CategorizeMode categorizeMode)
        {
            string[] fileNames = Directory.GetFiles(buttonEditSource.Text, "*.*");
            ProgressMediator pm = new ProgressMediator();
            pm.MaxValue = fileNames.Length;
            pm.StepsCount = 100;
            pm.Changed += new EventHandler(pm_Changed);
            ICategorizer categorizer = createCategorizer();
            // Progress is updated before each file. For four files, Update receives (0,4) through
            // (3,4), so the bar reflects files started rather than files finished.
            for (int i = 0; i < fileNames.Length; i++)
            {
                pm.Update(i, fileNames.Length);
                categorizer.CategorizeFile(fileNames[i], buttonEditDestination.Text, categorizeMode);
            }
            // The log is filled only after every file succeeds. If CategorizeFile throws, the loop
            // stops and the log keeps its old text.
            memoEditLog.Text = categorizer.GetProtocol();
            progressBarControl.Position = 0;
            
        }

        /// <summary>
        /// The type check ignores senders of any other type. DoEvents here repaints the bar between
        /// files.
        /// </summary>
        private void pm_Changed(object sender, EventArgs e)
        {
            if (sender is ProgressMediator)
            {
                progressBarControl.Position = ((ProgressMediator)sender).Percent;
                Application.DoEvents();
            }
        }
    }
}
