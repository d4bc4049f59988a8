/*
 * Edits a ModuleDescriptor in a properties dialog with a role combo, four radio-style check boxes
 * for the module kind, and a file name box with a browse button. doLoadControls copies the
 * descriptor's role, file name and kind into the controls, and doApplyControls reads them back
 * into the descriptor. The browse button picks a common assembly from the repository selector when
 * that kind is chosen, and otherwise opens a file dialog filtered by the chosen kind.
 * RoleComboItem wraps each role so the combo shows its display name and enum name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.Repository;
using ZENTALIO.Properties;

using ResourcesResources = ZENTALIO.Properties.Resources;

namespace ZENTALIO.Forms {
	public class NewModuleForm : ObjectPropertiesForm {
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.CheckEdit checkEditAssembly;
		private DevExpress.XtraEditors.CheckEdit checkEditSourceCodeCSharp;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxRole;
		private System.Windows.Forms.PictureBox pictureBox;
		private DevExpress.XtraEditors.LabelControl labelControlFileName;
		private DevExpress.XtraEditors.ButtonEdit buttonEditFileName;
		private DevExpress.XtraEditors.LabelControl labelControlRole;
		private DevExpress.XtraEditors.CheckEdit checkEditCommonAssembly;
		private CheckEdit checkEditSourceCodeVB;
		
		public NewModuleForm() {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
			
			// In design mode the check box captions stay as the designer set them.
			if (!this.isDesignMode) {
				this.initialize();
			}
		}
		
		/// <summary>
		/// Replaces the designer captions with the kind names Module supplies, one for each of the
		/// four kinds the form offers.
		/// </summary>
		private void initialize() {
			checkEditAssembly.Text = Module.GetKindName(ModuleKindEnum.Assembly);
			checkEditCommonAssembly.Text = Module.GetKindName(ModuleKindEnum.CommonAssembly);
			checkEditSourceCodeCSharp.Text = Module.GetKindName(ModuleKindEnum.SourceCodeCSharp);
			checkEditSourceCodeVB.Text = Module.GetKindName(ModuleKindEnum.SourceCodeVB);
		}
		
        public override string GetHelpKeyword()
        {
            return "common_modules";
        }
        
		/// <summary>
		/// The object being edited; the cast throws if ObjectInstance holds anything other than a
		/// ModuleDescriptor.
		/// </summary>
		private ModuleDescriptor descriptor {
			get {
				return (ModuleDescriptor)this.ObjectInstance;
			}
		}
		
		protected override void doLoadControls()
		{		
			createRoleCombo(this.descriptor.Role);
			this.buttonEditFileName.Text = this.descriptor.FileName;
			// The setter reads descriptor.Kind itself rather than the assigned value, so this
			// checks the box for the descriptor's stored kind.
			formKind = this.descriptor.Kind;
		}
		
		/// <summary>
		/// Fills the combo with every role except Empty, in enum order, and selects the one equal
		/// to selectedRole; if none matches, for example when selectedRole is Empty, no index is
		/// set.
		/// </summary>
		private void createRoleCombo(ModuleRoleEnum selectedRole) {
			this.comboBoxRole.Properties.Items.BeginUpdate();
			try {
				int selectedIndex = -1;
				this.comboBoxRole.Properties.Items.Clear();
				foreach (ModuleRoleEnum role in Enum.GetValues(typeof(ModuleRoleEnum))) {
					if (role != ModuleRoleEnum.Empty) {
						// Add returns the new item's position, which is counted without Empty, so
						// it can be used directly as SelectedIndex.
						int currentIndex = this.comboBoxRole.Properties.Items.Add(new RoleComboItem(role));
						if (role == selectedRole) {
							selectedIndex = currentIndex;
						}
					}
				}
				if (selectedIndex >= 0) {
					this.comboBoxRole.SelectedIndex = selectedIndex;
				}
			}
			finally {
				// EndUpdate runs in finally so the item list is released even if filling it
				// throws.
				this.comboBoxRole.Properties.Items.EndUpdate();
			}
		}
		
		/// <summary>
		/// Checks the boxes in a fixed order and returns the first checked kind; all four share
		/// RadioGroupIndex 1, and with none checked the result is Empty.
		/// </summary>
		private ModuleKindEnum formKind {
			get {
				if (this.checkEditAssembly.Checked) {
					return ModuleKindEnum.Assembly;
				}
				else if (this.checkEditCommonAssembly.Checked) {
					return ModuleKindEnum.CommonAssembly;
				}
				else if (this.checkEditSourceCodeCSharp.Checked) {
					return ModuleKindEnum.SourceCodeCSharp;
				}
				else if (this.checkEditSourceCodeVB.Checked) {
					return ModuleKindEnum.SourceCodeVB;
				}
				else {
					return ModuleKindEnum.Empty;
				}
			}
			set {
				this.checkEditAssembly.Checked = (this.descriptor.Kind == ModuleKindEnum.Assembly);
				this.checkEditCommonAssembly.Checked = (this.descriptor.Kind == ModuleKindEnum.CommonAssembly);
				this.checkEditSourceCodeCSharp.Checked = (this.descriptor.Kind == ModuleKindEnum.SourceCodeCSharp);
				this.checkEditSourceCodeVB.Checked = (this.descriptor.Kind == ModuleKindEnum.SourceCodeVB);
			}
		}

		private ModuleRoleEnum formRole {
			get {
				// A null SelectedItem fails the is test, so no selection yields Empty.
				if (this.comboBoxRole.SelectedItem is RoleComboItem) {
					return ((RoleComboItem)this.comboBoxRole.SelectedItem).Role;
				}
				else {
					return ModuleRoleEnum.Empty;
				}
			}
		}
		
		protected override void doApplyControls()
		{
			this.descriptor.Role = this.formRole;
			this.descriptor.Kind = this.formKind;
			// Surrounding whitespace is trimmed before the name is stored.
			this.descriptor.FileName = this.buttonEditFileName.Text.Trim();
		}
		
		void buttonEditFileName_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (this.formKind == ModuleKindEnum.CommonAssembly) {
				// Формируем список общих компонент
				RepositorySelector form = new RepositorySelector();
				// The text is left unchanged if the selector is cancelled or returns no assembly.
				if (form.Execute() && (null != form.SelectedAssembly)) {
					buttonEditFileName.Text = form.SelectedAssembly.AssemblyName;
				}
			}
			else {
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Multiselect = false;
				// Filter and title follow the chosen kind; with no kind checked the default pair
				// is used.
				if (this.formKind == ModuleKindEnum.Assembly) {
					openFileDialog.Filter = ResourcesResources.NewModule_Open_Assembly_Filter;
					openFileDialog.Title = ResourcesResources.NewModule_Open_Assembly_Title;
				}
				else if (this.formKind == ModuleKindEnum.SourceCodeCSharp) {
					openFileDialog.Filter = ResourcesResources.NewModule_Open_SourceCodeCSharp_Filter;
					openFileDialog.Title = ResourcesResources.NewModule_Open_SourceCodeCSharp_Title;
				}
				else if (this.formKind == ModuleKindEnum.SourceCodeVB) {
					openFileDialog.Filter = ResourcesResources.NewModule_Open_SourceCodeVB_Filter;
					openFileDialog.Title = ResourcesResources.NewModule_Open_SourceCodeVB_Title;
				}
				else {
					openFileDialog.Filter = ResourcesResources.NewModule_Open_Default_Filter;
					openFileDialog.Title = ResourcesResources.NewModule_Open_Default_Title;
				}
				// Cancelling the file dialog leaves the current text untouched.
				if (openFileDialog.ShowDialog() == DialogResult.OK) {
					if (this.formKind == ModuleKindEnum.CommonAssembly) {
						buttonEditFileName.Text = TournamentStorage.GetFileNameWithoutExtension(openFileDialog.FileName);
					}
					else {
						buttonEditFileName.Text = openFileDialog.FileName;
					}
				}
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewModuleForm));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditFileName = new DevExpress.XtraEditors.ButtonEdit();
			this.comboBoxRole = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEditSourceCodeCSharp = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditAssembly = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlRole = new DevExpress.XtraEditors.LabelControl();
			this.checkEditCommonAssembly = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditSourceCodeVB = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPageCommon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFileName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxRole.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSourceCodeCSharp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAssembly.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCommonAssembly.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSourceCodeVB.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			// 
			// tabPageCommon
			// 
			this.tabPageCommon.Controls.Add(this.checkEditSourceCodeVB);
			this.tabPageCommon.Controls.Add(this.checkEditCommonAssembly);
			this.tabPageCommon.Controls.Add(this.labelControlRole);
			this.tabPageCommon.Controls.Add(this.checkEditAssembly);
			this.tabPageCommon.Controls.Add(this.checkEditSourceCodeCSharp);
			this.tabPageCommon.Controls.Add(this.comboBoxRole);
			this.tabPageCommon.Controls.Add(this.pictureBox);
			this.tabPageCommon.Controls.Add(this.labelControlFileName);
			this.tabPageCommon.Controls.Add(this.buttonEditFileName);
			resources.ApplyResources(this.tabPageCommon, "tabPageCommon");
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ZENTALIO.Properties.Resources.modules_32;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.defaultToolTipController.SetSuperTip(this.pictureBox, null);
			this.pictureBox.TabStop = false;
			// 
			// labelControlFileName
			// 
			resources.ApplyResources(this.labelControlFileName, "labelControlFileName");
			this.labelControlFileName.Name = "labelControlFileName";
			// 
			// buttonEditFileName
			// 
			resources.ApplyResources(this.buttonEditFileName, "buttonEditFileName");
			this.buttonEditFileName.Name = "buttonEditFileName";
			this.buttonEditFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditFileName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFileName_ButtonClick);
			// 
			// comboBoxRole
			// 
			resources.ApplyResources(this.comboBoxRole, "comboBoxRole");
			this.comboBoxRole.Name = "comboBoxRole";
			this.comboBoxRole.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxRole.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// checkEditSourceCodeCSharp
			// 
			resources.ApplyResources(this.checkEditSourceCodeCSharp, "checkEditSourceCodeCSharp");
			this.checkEditSourceCodeCSharp.Name = "checkEditSourceCodeCSharp";
			this.checkEditSourceCodeCSharp.Properties.Caption = resources.GetString("checkEditSourceCodeCSharp.Properties.Caption");
			this.checkEditSourceCodeCSharp.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditSourceCodeCSharp.Properties.RadioGroupIndex = 1;
			this.checkEditSourceCodeCSharp.TabStop = false;
			// 
			// checkEditAssembly
			// 
			resources.ApplyResources(this.checkEditAssembly, "checkEditAssembly");
			this.checkEditAssembly.Name = "checkEditAssembly";
			this.checkEditAssembly.Properties.Caption = resources.GetString("checkEditAssembly.Properties.Caption");
			this.checkEditAssembly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditAssembly.Properties.RadioGroupIndex = 1;
			this.checkEditAssembly.TabStop = false;
			// 
			// labelControlRole
			// 
			resources.ApplyResources(this.labelControlRole, "labelControlRole");
			this.labelControlRole.Name = "labelControlRole";
			// 
			// checkEditCommonAssembly
			// 
			resources.ApplyResources(this.checkEditCommonAssembly, "checkEditCommonAssembly");
			this.checkEditCommonAssembly.Name = "checkEditCommonAssembly";
			this.checkEditCommonAssembly.Properties.Caption = resources.GetString("checkEditCommonAssembly.Properties.Caption");
			this.checkEditCommonAssembly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditCommonAssembly.Properties.RadioGroupIndex = 1;
			// 
			// checkEditSourceCodeVB
			// 
			resources.ApplyResources(this.checkEditSourceCodeVB, "checkEditSourceCodeVB");
			this.checkEditSourceCodeVB.Name = "checkEditSourceCodeVB";
			this.checkEditSourceCodeVB.Properties.Caption = resources.GetString("checkEditSourceCodeVB.Properties.Caption");
			this.checkEditSourceCodeVB.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditSourceCodeVB.Properties.RadioGroupIndex = 1;
			this.checkEditSourceCodeVB.TabStop = false;
			// 
			// NewModuleForm
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "NewModuleForm";
			this.defaultToolTipController.SetSuperTip(this, null);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPageCommon.ResumeLayout(false);
			this.tabPageCommon.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFileName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxRole.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSourceCodeCSharp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAssembly.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCommonAssembly.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditSourceCodeVB.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
	
	/// <summary>
	/// Combo entry holding one role; ToString gives the shown text as the role's display name
	/// followed by its enum name in brackets, so a role Foo shows as its name followed by "(Foo)".
	/// </summary>
	internal class RoleComboItem {
		
		public ModuleRoleEnum Role;
		public RoleComboItem(ModuleRoleEnum role) {
			this.Role = role;
		}
		
		public override string ToString() {
			return String.Format("{0} ({1})", Module.GetRoleName(this.Role), this.Role.ToString());
		}
	}
}
