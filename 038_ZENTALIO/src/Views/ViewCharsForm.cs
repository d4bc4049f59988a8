/*
 * A dialog that shows a string one character at a time, both as a single escaped line in a
 * read-only memo and as a grid with one row per character and its code. The caller sets Value
 * before the form loads, and the LoadControls override builds both views from it. Both views use
 * the same tests: control characters appear as a backslash and their decimal code, and characters
 * above 127 are flagged nonLat.
 */
namespace ZENTALIO.Views
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using ZENTALIO.Forms;

	using Common;
	using static Common.Utils;
	#endregion

	public class ViewCharsForm : ZENTALIO.Forms.BaseForm
	{
		#region Public Properties

		/// <summary>
		/// Set this before the form loads, because createView reads it only from LoadControls.
		/// </summary>
		public string Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}

		#endregion

		public ViewCharsForm()
		{
			InitializeComponent();
		}

		#region Private Events

		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
		    this.Close();
		}

		#endregion

		#region Private Fields

		private string value;

		#endregion

		#region Private Methods

		protected override void LoadControls()
		{
			base.LoadControls();

			createView();
		}

		private void createView()
		{
			// A null or empty value leaves both the memo and the grid unfilled.
			if(string.IsNullOrEmpty(this.value)) return;

			this.memoEditVerbatim.Text = getTextVisualize(this.value);
			this.gridControlVerbatim.DataSource = getDataVisualize(this.value);
		}

		private string getTextVisualize(string value)
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			foreach(char c in value.ToCharArray())
			{
				// For example, "A b" becomes "A\32b", and 'é' (233) becomes "é[nonLat]".
				if(isControlChar(c))
					result.Append(string.Format(@"\{0}", (int)c));
				else if(isLatinChar(c))
					result.Append(c.ToString());
				else
					result.Append(string.Format("{0}[nonLat]", c.ToString()));
			}

			return result.ToString();
		}

		private DataTable getDataVisualize(string value)
		{
			DataTable result = new DataTable("verbatim");
			result.Columns.Add("Char", typeof(string));
			result.Columns.Add("Code", typeof(string));

			DataRow row;
			foreach(char c in value.ToCharArray())
			{
				row = result.NewRow();
				// Control rows fill only the Char cell, so a line feed shows '\10' and its Code
				// stays empty.
				if(isControlChar(c))
					row["Char"] = string.Format(@"'\{0}'", (int)c);
				else 
				{
					row["Char"] = c.ToString();
					if(isLatinChar(c))
						row["Code"] = ((int)c).ToString();
					else
						row["Code"] = string.Format("nonLat: {0}", (int)c);
				}

				result.Rows.Add(row);
			}

			return result;
		}

		private bool isControlChar(char c)
		{
			// The test c <= 32 also catches the space, which char.IsControl does not.
			return char.IsControl(c) || c <= 32;
		}

		private bool isLatinChar(char c)
		{
			// Control characters would pass this test too, so callers check isControlChar first.
			return c <= 127;
		}

		#endregion

		#region Auto-Generated Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraGrid.GridControl gridControlVerbatim;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraEditors.MemoEdit memoEditVerbatim;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewCharsForm));
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.gridControlVerbatim = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.memoEditVerbatim = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlVerbatim)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditVerbatim.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonClose
			// 
			resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			// 
			// gridControlVerbatim
			// 
			resources.ApplyResources(this.gridControlVerbatim, "gridControlVerbatim");
			// 
			// gridControlVerbatim.EmbeddedNavigator
			// 
			this.gridControlVerbatim.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridControlVerbatim.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridControlVerbatim.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridControlVerbatim.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridControlVerbatim.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControlVerbatim.MainView = this.gridView;
			this.gridControlVerbatim.Name = "gridControlVerbatim";
			this.gridControlVerbatim.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
			// 
			// gridView
			// 
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView.GridControl = this.gridControlVerbatim;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			// 
			// memoEditVerbatim
			// 
			resources.ApplyResources(this.memoEditVerbatim, "memoEditVerbatim");
			this.memoEditVerbatim.Name = "memoEditVerbatim";
			this.memoEditVerbatim.Properties.ReadOnly = true;
			// 
			// ViewCharsForm
			// 
            resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButtonClose;
			this.Controls.Add(this.memoEditVerbatim);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.gridControlVerbatim);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewCharsForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			((System.ComponentModel.ISupportInitialize)(this.gridControlVerbatim)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditVerbatim.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
