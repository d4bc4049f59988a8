/*
 * Provides a base properties dialog that edits one object through a tab control with OK, Cancel
 * and Help buttons, leaving the real loading, checking and applying to overridable do* hooks.
 * Assigning ObjectInstance fills the controls while ControlsLoading is raised. CheckContent turns
 * control edits into ContentChanged, which, together with ContentAltered and ReadOnly, decides
 * whether OK applies. OK validates through a cached acceptance flag, applies when allowed, and
 * then ends the dialog.
 */
namespace Common.XForms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Common.XForms.Properties;

	public class ObjectPropertiesForm : BaseDialogForm
	{
		#region Constructor
		public ObjectPropertiesForm()
		{
			InitializeComponent();

			tabControl.SelectedTabPageIndex = 0;
			// Readonly is still false here, so this sets ContentChanged and canApply to true, and
			// the first OK applies even with no edits.
			this.ContentAltered = true;
		}
		#endregion

		#region Protected members
		protected ControlIterator formControls
		{
			get
			{
				if (null == cv)
				{
					// Created on first use and then reused for every later read-only pass.
					cv = new ControlIterator(tabControl);
				}
				return cv;
			}
		}
		#endregion

		#region Properties
		public object ObjectInstance
		{
			get{return objectInstance;}
			set
			{
				objectInstance = value; 
				// Loads again on every assignment, and does nothing for null.
				internalLoadControls();
			}
		}
		public bool WasApplyed
		{
			get{return wasApplyed;}
			set{wasApplyed = value;}
		}
		public bool ReadOnly
		{
			get{return readOnly;}
			set{readOnly = value;}
		}
		protected bool ControlsLoading
		{
			get{return controlsLoading;}
		}
		protected bool ContentChanged
		{
			get{return contentChanged;}
			set
			{
				// While read-only the setter is ignored, so canApply and valuesAccepted keep their
				// previous values.
				if(!readOnly)
				{
					contentChanged = value;
					setCanApply((contentChanged||contentAltered)&&!readOnly);
					// A true value clears the cached acceptance so the next OK validates again,
					// while false leaves the cache unchanged.
					valuesAccepted = valuesAccepted && !contentChanged;
				}
			}
		}
		public bool ContentAltered
		{
			get{return contentAltered;}
			// Only true is passed on to ContentChanged, so setting this false leaves
			// contentChanged as it was.
			set{contentAltered = value;if (value){ContentChanged = value;}}
		}
		#endregion

		#region Protected methods
		protected override void LoadControls ()
		{
			base.LoadControls ();
			tabControl.TabIndex = 0;

			// ReadOnly forces this to false, and it also locks each control and appends a marker
			// to the title.
			setCanApply((contentChanged||contentAltered)&&!readOnly);
			if(readOnly)
			{
				setReadOnly();
				showReadOnly();
			}
		}
		#endregion

		#region Private methods
		private void setCanApply(bool value)
		{
			canApply = value;
		}
		private void internalLoadControls()
		{
			// Executed only when ObjectInstance assigned
			if (ObjectInstance != null)
			{
				// Lets CheckContent ignore change events that the controls raise while
				// doLoadControls fills them.
				controlsLoading = true;
				doLoadControls();
				controlsLoading = false;
			}
		}
		protected virtual void setReadOnly ()
		{
			foreach (Control control in formControls.Controls)
			{
				Common.Utils.SetReadOnly(control);
			}
		}
		protected virtual void showReadOnly ()
		{
			this.Text = this.Text + " " + Resources.ObjectPropertiesForm_ReadOnly;
		}
		#endregion

		#region UI handlers
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			Help();
		}
		private void buttonOk_Click(object sender, EventArgs e)
		{
			if(acceptValues())
			{
				// When nothing changed, apply is skipped but the dialog still closes.
				if(canApply)
				{
					applyClickHandler();
				}
				// Setting DialogResult ends ShowDialog, and a modeless form has to be closed
				// explicitly.
				if(Modal)
				{
					DialogResult = DialogResult.OK;
				}
				else
				{
					Close();
				}
			}
		}
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			doCancel();
			if(Modal)
			{
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				Close();
			}
		}
		#endregion

		#region Private Data members
		/// <summary>
		/// The object under edition.
		/// </summary>
		private object objectInstance;
		/// <summary>
		/// If current values have been applied.
		/// </summary>
		private bool wasApplyed;
		/// <summary>
		/// If content was modified.
		/// </summary>
		private bool canApply;
		private bool readOnly;
		private bool contentChanged;
		private bool valuesAccepted;
		private bool contentAltered;
		private bool controlsLoading;
		private ControlIterator cv;
		#endregion

		#region UI handlers
		private void applyClickHandler()
		{
			if(acceptValues())
			{
				doApply();
				WasApplyed = true;
				// The flags are reset directly rather than through ContentChanged, so the next
				// edit recomputes canApply.
				contentAltered = false;
				setCanApply(false);
				doUpdateControls();
			}
		}
		#endregion

		#region Virtual members
		private bool acceptValues()
		{
			// A failed validation stays false and is retried on every OK, while a passed one is
			// reused until content changes.
			if(!valuesAccepted)
			{
				valuesAccepted = doAcceptValues();
			}
			return valuesAccepted;
		}
		protected virtual void doApply()
		{
			// Executed only when ObjectInstance assigned
			if (ObjectInstance != null)
			{
				doApplyControls();
			}
		}
		protected virtual void doCancel()
		{
		}
		protected virtual void CheckContent()
		{
			// Executed only when ObjectInstance assigned
			if (ObjectInstance != null && !ControlsLoading)
			{
				ContentChanged = doCheckContent();
			}
		}
		protected virtual bool doCheckContent()
		{
			return false;
		}
		protected virtual bool doAcceptValues()
		{
			// On failure the validator shows its messages and OK neither applies nor closes.
			if (! Validator.ValidateControls())
			{
				Validator.Show();
				return false;
			}

			return true;
		}
		protected virtual void doLoadControls()
		{
		}
		protected virtual void doApplyControls()
		{
		}
		protected virtual void doUpdateControls()
		{
		}
		#endregion

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		protected DevExpress.XtraTab.XtraTabControl tabControl;
		protected DevExpress.XtraEditors.SimpleButton buttonOk;
		protected DevExpress.XtraEditors.SimpleButton buttonCancel;
		protected DevExpress.XtraEditors.SimpleButton buttonHelp;
		protected DevExpress.XtraTab.XtraTabPage tabPageCommon;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose, not during finalization.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectPropertiesForm));
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabPageCommon = new DevExpress.XtraTab.XtraTabPage();
			this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.AccessibleDescription = null;
			this.tabControl.AccessibleName = null;
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.BackgroundImage = null;
			this.tabControl.Font = null;
			this.tabControl.Images = null;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tabPageCommon;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																																							 this.tabPageCommon});
			// 
			// tabPageCommon
			// 
			this.tabPageCommon.AccessibleDescription = null;
			this.tabPageCommon.AccessibleName = null;
			resources.ApplyResources(this.tabPageCommon, "tabPageCommon");
			this.tabPageCommon.BackgroundImage = null;
			this.tabPageCommon.Font = null;
			this.tabPageCommon.Name = "tabPageCommon";
			// 
			// buttonOk
			// 
			this.buttonOk.AccessibleDescription = null;
			this.buttonOk.AccessibleName = null;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.BackgroundImage = null;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.ToolTipController = this.defaultToolTipController;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = null;
			this.buttonCancel.AccessibleName = null;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.ToolTipController = this.defaultToolTipController;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.AccessibleDescription = null;
			this.buttonHelp.AccessibleName = null;
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.BackgroundImage = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.ToolTipController = this.defaultToolTipController;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// ObjectPropertiesForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.tabControl);
			this.Icon = null;
			this.Name = "ObjectPropertiesForm";
			this.defaultToolTipController.SetSuperTip(this, null);
			this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
			this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
