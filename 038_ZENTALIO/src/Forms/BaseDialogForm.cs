using System.ComponentModel;
using System.Windows.Forms;

namespace ZENTALIO.Forms
{
	public class BaseDialogForm : Common.XForms.BaseDialogForm
	{	private System.ComponentModel.IContainer components;

		public BaseDialogForm() : base()
		{
            InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose(bool disposing)
		{
		    if ( disposing)
		    {
		        // Disposes the container that InitializeComponent always creates.
		        if ( components!=null)  components.Dispose();
		    }
		    base.Dispose(disposing);
		}

		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// BaseDialogForm
			// 
		    components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
