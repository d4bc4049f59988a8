/*
 * Shows a tournament's protocol as text in an inner text view, and sends params, commands and
 * property editing on to that view. The protocol is rebuilt when loaded content is marked changed,
 * or on a Run or CreateProtocol command. Rebuilding runs the action engine on the action box with
 * an exact-precision context and the site's category filter. It then puts the engine's protocol
 * text into the inner view. The save file name comes from the tournament's storage path, and
 * outgoing mail carries the current protocol text.
 */
namespace ZENTALIO.Views
{
    using System.IO;
    using System.Windows.Forms;
    using ZENTALIO.Commands;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Communications;
    using ZENTALIO.Core.Project;
    using ZENTALIO.Core.Storage;
    using ZENTALIO.Params;
    using ZENTALIO.Classes;
    using ZENTALIO.Forms;
    using ZENTALIO.Props;
    using ZENTALIO.EventLog;
    using ZENTALIO.Properties;


    public class ProtocolViewControl : MemberDataViewControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Inner text view that holds the protocol text; params, commands and the properties
        /// adapter are all passed through to it.
        /// </summary>
        private TextViewControl prtFileViewControl;

        public ProtocolViewControl()
        {
            // Must run before initialize, which uses the inner view created here.
            this.InitializeComponent();
            if (!this.DesignMode)
	            this.initialize();
        }

        #region [ Public Methods ]

        #region [ SetParams ]

        public override void SetParams(IParams viewParams)
        {
            this.prtFileViewControl.SetParams(viewParams);
        }

        #endregion

        #region [ LoadContent ]

        public override void LoadContent(string content)
        {
            // Base runs first, so ContentChanged reflects the newly loaded content before the
            // protocol is rebuilt.
            base.LoadContent(content);
            // Если необходимо, то заменяем контент документа на созданный/выбранный протокол
	        if (this.ContentChanged)
                this.performProtocol(); 
        }

        #endregion

        #region [ SetTournamentItem ]

        public override void SetTournamentItem(ITournamentItem tournamentItem)
        {
            base.SetTournamentItem(tournamentItem);
            // Sets the inner view's save file name from the tournament item, for example a storage
            // path "C:\T\Cup.trn" gives "Cup Protocol.txt".
            this.prtFileViewControl.SetFileName(this.getFileName(tournamentItem));
        }

        private string getFileName(ITournamentItem tournamentItem)
        {
            string baseFileName = Path.GetFileNameWithoutExtension(TournamentStorage.GetPath(tournamentItem));
            return string.Format("{0} Protocol.txt", baseFileName);
        }

        #endregion

        #region [ ProcessCommand ]
        public override void ProcessCommand(Command command)
        {
            // The protocol is rebuilt before the command is passed on, so the inner view handles
            // the command with the fresh text.
            if (command.Kind == CommandKind.Run || command.Kind == CommandKind.CreateProtocol)
                this.performProtocol(); 
            this.prtFileViewControl.ProcessCommand(command);
            base.ProcessCommand(command);
        }
        #endregion

        #region [ PropertiesAdapter ]

        public override CustomProperties PropertiesAdapter
        {
            get { return this.prtFileViewControl.PropertiesAdapter; }
        } 

        #endregion

        #endregion

        #region [ Private Methods ]

        #region [ performProtocol ]

        /// <summary>
        /// If the action box or engine cannot be found, an error is logged and the existing text
        /// stays unchanged; the wait cursor lasts only for this block.
        /// </summary>
        private void performProtocol()
        {
            using (WaitCursor waitCursor = new WaitCursor())
            {
                IActionSite actionSite = base.GetActionSite();
                IActionBox actionBox = base.GetActionBox(actionSite);
                if (actionBox != null)
                {
                    // Выясняем, с каким игновзрывным устройством будет выполняться работа
                    ICustomActionEngine actionEngine = base.GetActionEngine(actionSite);
                    if (actionEngine != null)
                    {
                        // Выясняем с каким фильтром категорий будут выполняться работы
                        DefaultActionContext actionContext = DefaultActionContext.Create( ActionPrecisionEnum.Exact, base.GetCategoryFilter(actionSite));

                        // Запускаем игновзрывное устройство на выполнение работ
                        actionEngine.Fight(actionBox, actionContext);
                        // Called after the engine run and before the protocol text is built from
                        // the same box.
                        LicenseEngine.ApplyRestrictions(actionBox, actionSite);

                        // Получаем имя и содержимое выходного файла:
                        // имя строится на основании имени турнирного файла
                        IActionBoxTextBuilder actionBoxTextBuilde = actionEngine.GetProtocol(actionBox);

                        // The old text is cleared and replaced in full with the engine's protocol.
                        this.prtFileViewControl.ClearText();
                        this.prtFileViewControl.Text = actionBoxTextBuilde.GetText();
                        // Marks the new text as modified in the inner view.
                        this.prtFileViewControl.Modified = true;
                    }
                    else
                        EventLog.Log.WriteError(Resources.MemberDataViewControl_UndefinedActionEngine);
                }
                else
                    EventLog.Log.WriteError(Resources.MemberDataViewControl_UndefinedActionBox);
            }
        }
        #endregion

        #region [ GetOutgoingMailParams ]
        protected override OutgoingMailParams GetOutgoingMailParams()
        {
            OutgoingMailParams mailParams = new OutgoingMailParams();
            // Subject is the tournament name plus a fixed label, e.g. "Spring Cup : Protocol".
            mailParams.Subject = string.Format("{0} : {1}", this.TournamentItem.Tournament.Name, "Protocol");
            mailParams.BodyText = this.prtFileViewControl.Text;
            return mailParams;
        }
        #endregion

        #region [ Dispose ]

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; base disposal runs in every case.
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        } 
        #endregion

        #region [ initialize ]

        private void initialize()
        {
            this.prtFileViewControl.Dock = DockStyle.Fill;
            // Overrides the designer's false setting, so saving the protocol goes through the save
            // dialog.
            this.prtFileViewControl.SaveDialogForced = true;
        }

        #endregion
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.prtFileViewControl = new ZENTALIO.Views.TextViewControl();
            this.SuspendLayout();
            // 
            // prtFileViewControl
            // 
            this.prtFileViewControl.Location = new System.Drawing.Point(18, 12);
            this.prtFileViewControl.Modified = false;
            this.prtFileViewControl.Name = "prtFileViewControl";
            this.prtFileViewControl.SaveDialogForced = false;
            this.prtFileViewControl.Size = new System.Drawing.Size(490, 327);
            this.prtFileViewControl.TabIndex = 1;
            this.prtFileViewControl.UseInternalContextMenu = true;
            // 
            // ProtocolViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.prtFileViewControl);
            this.Name = "ProtocolViewControl";
            this.Size = new System.Drawing.Size(536, 366);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
