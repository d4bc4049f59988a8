/*
 * Base form that, outside the designer, registers itself with a forms manager and sets up Windows
 * Forms help. It then runs a fixed sequence of overridable hooks. Both services come from
 * Application.Instance, and only when it is a CustomApplication; otherwise registration and help
 * are skipped without error. Subclasses override Localize, LoadControls, AfterLoadForm, FormShown
 * and BeforeCloseForm rather than the event methods. Registration in the constructor is paired
 * with unregistration in OnClosed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Common.Help;
using DevExpress.Utils;

namespace Common.XForms
{
	public class CustomForm : DevExpress.XtraEditors.XtraForm, IHelpedObject
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.HelpProvider helpProvider;
		/// <summary>
		/// Created inside the components container, so Dispose releases it; subclasses attach their
		/// tooltips to it.
		/// </summary>
		protected DevExpress.Utils.ToolTipController defaultToolTipController;

		#region ctor
		public CustomForm()
		{
			InitializeComponent();
			
			// InitializeComponent must run first because initializeHelpProvider writes to the
			// helpProvider it creates.
			if (!isDesignMode)
			{
				registerInFormManager();
				initializeHelpProvider();
			}
		}
		#endregion

		#region FormManager
		/// <summary>
		/// Returns null when Application.Instance is not a CustomApplication, and each caller
		/// treats null as having no manager.
		/// </summary>
		private IFormsManager getFormManager()
		{
			if (Application.Instance is CustomApplication)
				return ((CustomApplication)Application.Instance).FormsManager;
			
			return null;
		}

		private void registerInFormManager()
		{
			IFormsManager formsManager = getFormManager();
			
			if (formsManager != null)
				formsManager.Register(this);
		}

		private void unregisterInFormManager()
		{
			IFormsManager formsManager = getFormManager();
			
			if (formsManager != null)
				formsManager.Unregister(this);
		}
		#endregion

		#region HelpProvider
		private IHelpProviderFactory getHelpProviderFactory()
		{
			if (Application.Instance is CustomApplication)
				return ((CustomApplication)Application.Instance).HelpProviderFactory;
			
			return null;
		}

		/// <summary>
		/// Binds F1 help for this form to a topic keyed by GetHelpKeyword, so a subclass that
		/// overrides that method changes the topic. With no factory, the provider keeps the empty
		/// namespace set in InitializeComponent.
		/// </summary>
		private void initializeHelpProvider()
		{
			IHelpProviderFactory helpProviderFactory = getHelpProviderFactory();
			
			if (helpProviderFactory != null)
			{
				this.helpProvider.HelpNamespace = helpProviderFactory.GetNameSpace(this);
				this.helpProvider.SetHelpKeyword(this, Html10HelpUtils.CheckHelpKeyword(this.GetHelpKeyword()));
				this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// True only for DialogResult.OK; Cancel or any other result gives false.
		/// </summary>
		public bool Execute()
		{
			return ShowDialog() == DialogResult.OK;
		}

		public DialogResult ExecuteDialog()
		{
			return ShowDialog();
		}
		#endregion

		#region Overriden methods
		/// <summary>
		/// The base load runs first, then the hooks in a fixed order, Localize, LoadControls,
		/// AfterLoadForm, so captions are set before controls are filled.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (!isDesignMode)
			{
				Localize();
				LoadControls();
				AfterLoadForm();
			}
		}

		/// <summary>
		/// BeforeCloseForm runs while the form is still registered, and the base OnClosed runs
		/// last, after unregistration.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (!isDesignMode)
			{
				BeforeCloseForm();
				unregisterInFormManager();
			}
			
			base.OnClosed(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			
			if (!isDesignMode)
			{
				FormShown();
			}
		}
		#endregion

		#region Virtual methods
		protected virtual void Localize()
		{
		}

		protected virtual void LoadControls()
		{
		}

		protected virtual void AfterLoadForm()
		{
		}

		protected virtual void BeforeCloseForm()
		{
		}

		protected virtual void FormShown()
		{
		}
		#endregion

		#region Help
		/// <summary>
		/// Defaults to the runtime type name, so a LookAndFeelForm yields "LookAndFeelForm" with no
		/// override.
		/// </summary>
		public virtual string GetHelpKeyword()
		{
			return this.GetType().Name;
		}

		private IHelpProvider getHelpProvider()
		{
			IHelpProviderFactory helpProviderFactory = getHelpProviderFactory();
			
			if (helpProviderFactory != null)
				return helpProviderFactory.GetHelpProvider(this);
			return null;
		}

		public virtual void Help()
		{
			IHelpProvider helpProvider = getHelpProvider();
			
			if (helpProvider != null)
				helpProvider.ShowHelp(this);
		}

		public virtual void Help(string helpKeyword)
		{
			IHelpProvider helpProvider = getHelpProvider();
			
			if (helpProvider != null)
				helpProvider.ShowHelp(this, helpKeyword);
		}
		#endregion

		/// <summary>
		/// True only when the form is sited and DesignMode is set; a form with no Site counts as
		/// running.
		/// </summary>
		protected bool isDesignMode
		{
			get
			{
				return ((this.Site != null) && (DesignMode));
			}
		}
		

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.defaultToolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.SuspendLayout();
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = "";
			// 
			// CustomForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(478, 266);
			this.Name = "CustomForm";
			this.defaultToolTipController.SetSuperTip(this, null);
			this.Text = "CustomForm";
			this.ResumeLayout(false);

		}
	}

}
