using Common.XForms;

namespace ZENTALIO.Forms
{
   /// <summary>
   /// Adds nothing to the base form except reapplying this assembly's localized resources to the
   /// inherited controls.
   /// </summary>
   public class ObjectPropertiesForm : Common.XForms.ObjectPropertiesForm
   {
      #region Constructors...

      public ObjectPropertiesForm()
      {
         //
         // Required for Windows Form Designer support
         //
         this.InitializeComponent();          
      }

      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // components stays null unless the designer adds components, hence the check.
         if( disposing )
            if (components != null) components.Dispose();

         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectPropertiesForm));
         ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
         this.tabControl.SuspendLayout();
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
         // ObjectPropertiesForm
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "ObjectPropertiesForm";
         ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
         this.tabControl.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
      #endregion
   }
}
