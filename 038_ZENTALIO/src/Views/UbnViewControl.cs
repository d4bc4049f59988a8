/*
 * Turns the current tournament's action box into UBN text and shows it in an embedded text view.
 * Setting the tournament item points the text view at a .UBN file named after the tournament's
 * storage path; loading content that the base reports as changed, or a Run or CreateUbn command,
 * rebuilds the text. Parameters, commands and the properties adapter are passed to the text view,
 * and outgoing mail uses its text as the body.
 */
using System.Windows.Forms;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Properties;
using ZENTALIO.Core.Storage;
using ZENTALIO.Core.Communications;
using System.Diagnostics;

using ZENTALIO.Core.Action;
using System.CodeDom;
using ZENTALIO.Commands;
using ZENTALIO.Forms;
namespace ZENTALIO.Views
{
    /// <summary>
    /// UbnViewControl provides functionality to UBN-file management
    /// </summary>
    public class UbnViewControl : MemberDataViewControl
    {
        private System.ComponentModel.IContainer components;
        private TextViewControl ubnFileViewControl;

        public UbnViewControl()
        {
            InitializeComponent();
            
            // VS designer support
            if (!DesignMode)
            {
                initialize();
            }
        }

        private void initialize()
        {
            this.ubnFileViewControl.Dock = DockStyle.Fill;
            // InitializeComponent sets this false; the true value is applied only outside the
            // designer.
            this.ubnFileViewControl.SaveDialogForced = true;
        }

        public override void SetParams(Params.IParams viewParams)
        {
            // Parameters go only to the text view; base.SetParams is not called.
            this.ubnFileViewControl.SetParams(viewParams);
        }
        
        public override void LoadContent(string content)
        {
            base.LoadContent(content);
            // Rebuilds only when ContentChanged is true after the base load, so reloading the same
            // content leaves the text alone.
            if (ContentChanged)
            {
                performUbn();
            }
        }
    
        public override void SetTournamentItem(ITournamentItem tournamentItem)
        {
            base.SetTournamentItem(tournamentItem);
            // Example: a tournament stored as Cup.dat is paired with Cup.UBN in the same folder;
            // ChangeExtension replaces only the last extension, or appends one if there is none.
            this.ubnFileViewControl.SetFileName(System.IO.Path.ChangeExtension(TournamentStorage.GetPath(tournamentItem), ".UBN"));
        }

        public override void ProcessCommand(Command command)
        {
            // The text is rebuilt before forwarding, so the text view then handles the command
            // against the fresh text; the base also receives every command, Run and CreateUbn
            // included.
            if (command.Kind == CommandKind.Run || command.Kind == CommandKind.CreateUbn)
            {
                performUbn();
            }
            this.ubnFileViewControl.ProcessCommand(command);
            base.ProcessCommand(command);
        }

        public override Props.CustomProperties PropertiesAdapter
        {
            // The adapter comes from the text view, not from this control.
            get { return this.ubnFileViewControl.PropertiesAdapter; }
        }

        private void performUbn()
        {
        	// The using block disposes the wait cursor even if fighting or building throws.
        	using (WaitCursor waitCursor = new WaitCursor())
        	{
	            IActionSite actionSite = this.GetActionSite();
	            IActionBox actionBox = this.GetActionBox(actionSite);
	            // A missing box or engine is only logged, and the text view keeps its previous
	            // text.
	            if (actionBox != null)
	            {
	                ICustomActionEngine actionEngine = this.GetActionEngine(actionSite);
	                if (actionEngine != null)
	                {
	                    DefaultActionContext context = DefaultActionContext.Create(
	                        ActionPrecisionEnum.Exact,
	                        this.GetCategoryFilter(actionSite)
	                    );
	                    // Fight runs first and restrictions are applied before the text is built,
	                    // so the built text describes the restricted box.
	                    actionEngine.Fight(actionBox, context);
	                    
	                    // Ограничиваем бокс в соотвествии с ограничениями лицензии
	                    Classes.LicenseEngine.ApplyRestrictions(actionBox, actionSite);

	                    IActionBoxTextBuilder boxBuilder = actionEngine.GetUbn(actionBox);
	                    boxBuilder.Build(actionBox);
	                    // The old text is cleared before the new text is assigned, and Modified
	                    // then marks the result as unsaved.
	                    this.ubnFileViewControl.ClearText();
	                    this.ubnFileViewControl.Text = boxBuilder.GetText();
	                    this.ubnFileViewControl.Modified = true;
	                }
	                else
	                {
	                    EventLog.Log.WriteError(Properties.Resources.MemberDataViewControl_UndefinedActionEngine);
	                }
	            }
	            else
	            {
	                EventLog.Log.WriteError(Properties.Resources.MemberDataViewControl_UndefinedActionBox);
	            }
        	}
        }

        protected override OutgoingMailParams GetOutgoingMailParams()
        {
            OutgoingMailParams mailParams = new OutgoingMailParams();
            // Example: a tournament named "Spring Cup" gives the subject "Spring Cup : UBN".
            mailParams.Subject = string.Format(
                "{0} : {1}", this.TournamentItem.Tournament.Name, "UBN"
            );
            // The body is whatever the text view holds, so it is empty or older text if performUbn
            // has not run since loading.
            mailParams.BodyText = this.ubnFileViewControl.Text;
            return mailParams;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ubnFileViewControl = new TextViewControl();
            this.SuspendLayout();
            // 
            // ubnFileViewControl
            // 
            this.ubnFileViewControl.Location = new System.Drawing.Point(13, 3);
            this.ubnFileViewControl.Modified = false;
            this.ubnFileViewControl.Name = "ubnFileViewControl";
            this.ubnFileViewControl.SaveDialogForced = false;
            this.ubnFileViewControl.Size = new System.Drawing.Size(490, 327);
            this.ubnFileViewControl.TabIndex = 0;
            this.ubnFileViewControl.UseInternalContextMenu = true;
            // 
            // UbnViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ubnFileViewControl);
            this.Name = "UbnViewControl";
            this.Size = new System.Drawing.Size(529, 373);
            this.ResumeLayout(false);
        }
    }
}
