namespace ZENTALIO.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using Common;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Properties;

    public class AboutForm : BaseDialogForm
    {
        // Fields
        private IContainer components;
        private SimpleButton buttonOk;
        private MemoEdit memoInfo;
        private Label laBevelHeader;
        private LinkLabel linkLabelHome;
        private PictureBox pictureBox;
        private LabelControl labelApplicationTitle;
        private PictureBox pictureBoxLicenseFailure;
        private MemoEdit memoEditLicense;

        // Methods
        public AboutForm()
        {
            this.InitializeComponent();
            // With no border and the background colour copied in LoadControls, the read-only memos
            // look like plain labels.
            this.memoInfo.BorderStyle = BorderStyles.NoBorder;
            this.memoEditLicense.BorderStyle = BorderStyles.NoBorder;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds "First Last (Callsign), since - expire" from the current license, with both dates
        /// in the short date pattern. The callsign part is left out when it is empty, and the end
        /// date is added only when the license has an expiration. With no license loaded it returns
        /// an empty string.
        /// </summary>
        private string getLicenseOwnerCaption()
        {
            StringBuilder builder = new StringBuilder();
            if (Classes.LicenseEngine.ApplicationLicense != null)
            {
                builder.Append(Classes.LicenseEngine.ApplicationLicense.FirstName);
                builder.Append(" ");
                builder.Append(Classes.LicenseEngine.ApplicationLicense.LastName);
                if (!string.IsNullOrEmpty(Classes.LicenseEngine.ApplicationLicense.Callsign))
                {
                    builder.Append(string.Format(" ({0})", Classes.LicenseEngine.ApplicationLicense.Callsign));
                }
                builder.Append(", ");
                builder.Append(Classes.LicenseEngine.ApplicationLicense.Since.ToString("d"));
                if (Classes.LicenseEngine.ApplicationLicense.Expiration)
                {
                    builder.Append(" - ");
                    builder.Append(Classes.LicenseEngine.ApplicationLicense.Expire.ToString("d"));
                }
            }
            return builder.ToString();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AboutForm));
            this.buttonOk = new SimpleButton();
            this.memoInfo = new MemoEdit();
            this.laBevelHeader = new Label();
            this.linkLabelHome = new LinkLabel();
            this.pictureBox = new PictureBox();
            this.labelApplicationTitle = new LabelControl();
            this.pictureBoxLicenseFailure = new PictureBox();
            this.memoEditLicense = new MemoEdit();
            this.memoInfo.Properties.BeginInit();
            ((ISupportInitialize) this.pictureBox).BeginInit();
            ((ISupportInitialize) this.pictureBoxLicenseFailure).BeginInit();
            this.memoEditLicense.Properties.BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = DialogResult.Cancel;
            this.buttonOk.Name = "buttonOk";
            manager.ApplyResources(this.memoInfo, "memoInfo");
            this.memoInfo.Name = "memoInfo";
            this.memoInfo.Properties.ReadOnly = true;
            this.memoInfo.Properties.ScrollBars = ScrollBars.None;
            this.memoInfo.TabStop = false;
            this.laBevelHeader.BackColor = Color.Silver;
            manager.ApplyResources(this.laBevelHeader, "laBevelHeader");
            this.laBevelHeader.Name = "laBevelHeader";
            manager.ApplyResources(this.linkLabelHome, "linkLabelHome");
            this.linkLabelHome.BackColor = Color.Transparent;
            this.linkLabelHome.Name = "linkLabelHome";
            this.linkLabelHome.TabStop = true;
            this.linkLabelHome.Click += new EventHandler(this.linkLabelHome_Click);
            this.pictureBox.Image = Resources.zentalio;
            manager.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.labelApplicationTitle.Appearance.Font = new Font("Tahoma", 18f);
            this.labelApplicationTitle.Appearance.Options.UseFont = true;
            manager.ApplyResources(this.labelApplicationTitle, "labelApplicationTitle");
            this.labelApplicationTitle.Name = "labelApplicationTitle";
            manager.ApplyResources(this.pictureBoxLicenseFailure, "pictureBoxLicenseFailure");
            this.pictureBoxLicenseFailure.Image = Resources.warning;
            this.pictureBoxLicenseFailure.Name = "pictureBoxLicenseFailure";
            this.pictureBoxLicenseFailure.TabStop = false;
            manager.ApplyResources(this.memoEditLicense, "memoEditLicense");
            this.memoEditLicense.Name = "memoEditLicense";
            this.memoEditLicense.Properties.ReadOnly = true;
            this.memoEditLicense.Properties.ScrollBars = ScrollBars.None;
            this.memoEditLicense.TabStop = false;
            manager.ApplyResources(this, "$this");
            base.CancelButton = this.buttonOk;
            base.Controls.Add(this.memoEditLicense);
            base.Controls.Add(this.pictureBoxLicenseFailure);
            base.Controls.Add(this.labelApplicationTitle);
            base.Controls.Add(this.pictureBox);
            base.Controls.Add(this.linkLabelHome);
            base.Controls.Add(this.laBevelHeader);
            base.Controls.Add(this.memoInfo);
            base.Controls.Add(this.buttonOk);
            base.Name = "AboutForm";
            base.ShowIcon = false;
            this.memoInfo.Properties.EndInit();
            ((ISupportInitialize) this.pictureBox).EndInit();
            ((ISupportInitialize) this.pictureBoxLicenseFailure).EndInit();
            this.memoEditLicense.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void linkLabelHome_Click(object sender, EventArgs e)
        {
            Helper.OpenHomepage();
        }

        public static void Execute()
        {
            new AboutForm().ShowDialog();
        }

        protected override void LoadControls()
        {
            base.LoadControls();
            this.memoEditLicense.BackColor = base.BackColor;
            this.memoInfo.BackColor = base.BackColor;
            AssemblyInfoHelper helper = new AssemblyInfoHelper(Assembly.GetExecutingAssembly());
            StringBuilderEx ex = new StringBuilderEx();
            ex.AppendLine();
            // Valid shows a "licensed to" heading above the owner line and hides the warning icon.
            // Expired puts the expiry notice right after the owner line, and any other status
            // shows the no-license text; both of these show the warning icon.
            switch (Classes.LicenseEngine.GetApplicationLicenseStatus())
            {
                case Classes.ApplicationLicenseStatus.Valid:
                    this.memoEditLicense.Text = new StringBuilder().AppendLine(Resources.AboutForm_LicensedTo).AppendLine(this.getLicenseOwnerCaption()).ToString();
                    this.pictureBoxLicenseFailure.Visible = false;
                    break;

                case Classes.ApplicationLicenseStatus.Expired:
                {
                    StringBuilder builder = new StringBuilder();
                    // Append rather than AppendLine, so the expiry message runs on from the
                    // caption on the same line.
                    builder.Append(this.getLicenseOwnerCaption());
                    builder.AppendLine(Resources.AboutForm_ApplicationLicenseExpired);
                    this.memoEditLicense.Text = builder.ToString();
                    this.pictureBoxLicenseFailure.Visible = true;
                    break;
                }
                default:
                    this.memoEditLicense.Text = Resources.AboutForm_ApplicationLicenseEmpty;
                    this.pictureBoxLicenseFailure.Visible = true;
                    break;
            }
            ex.AppendLine("{0} {1}", new object[] { helper.Title, helper.Version });
            ex.AppendLine(helper.Copyright);
            ex.AppendLine();
            Utils.AppendSystemInfo(ex);
            this.memoInfo.Text = ex.ToString();
        }
    }
}
