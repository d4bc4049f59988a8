/*
 * Shows a small fixed dialog for picking a whole number from the spin editor, capped at 9999 in
 * the designer. The Go To button, also the Enter key's accept button, closes with OK, while Escape
 * closes without it. The number is restored from and saved to the settings key as "LastNumber".
 */
using System;
using System.Windows.Forms;
using ZENTALIO.Forms;
using Common.Registry;
using Common;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace ZENTALIO.Views
{
    public partial class GoToQSOForm : BaseForm
    {
        public GoToQSOForm()
        {
            InitializeComponent();
        }

        // ==========================
        public int SelectedNumber
        {
            get
            {
                return (int) spinEditNumber.Value;
            }
        }
        protected override void ReadSettings(IRegistryKey key)
        {
            base.ReadSettings(key);
            // When "LastNumber" is absent, the editor's current value is kept as the default.
            spinEditNumber.Value = key.ReadInteger("LastNumber", (int)spinEditNumber.Value);
        }
        protected override void WriteSettings(IRegistryKey key)
        {
            base.WriteSettings(key);
            key.WriteInteger("LastNumber", this.SelectedNumber);
        }
        // ==========================
        private void GoToQSOForm_KeyDown(object sender, KeyEventArgs e)
        {
            // This fires before child controls see the key because KeyPreview is on.
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        private void simpleButtonGoTo_Click(object sender, EventArgs e)
        {
            selectAndExit();
        }

        private void selectAndExit()
        {
            // This is set before Close so the caller's ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
