/*
 * User control that holds one tournament item's text content inside a custom view. LoadContent
 * stores the text and compares its hash with the last one seen to set ContentChanged, and a
 * category-filter command forces the next load to count as a change. The action-service helpers
 * choose the SWL or the general action factory from the item's runtime type, then use it to build
 * the parser, action box, engine, environment and category filter. For the send-by-e-mail command,
 * a subclass supplies the mail parameters, the member's e-mail fills the recipient, and the mail
 * goes through the site's SMTP client.
 */
namespace ZENTALIO.Views
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using Common.Exceptions;

    using ZENTALIO.Commands;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Communications;
    using ZENTALIO.Core.Project;
    using ZENTALIO.Params;

    public class MemberDataViewControl : System.Windows.Forms.UserControl
    {
        private IContainer components = null;

        /// <summary>
        /// Hash of the content last seen as changed; 0 stands for null or empty content and is also
        /// the reset value.
        /// </summary>
        private int contentHash = 0;
        private bool contentChanged = false;
        private string content = string.Empty;
        private ITournamentItem tournamentItem;
        private ICustomView holder = null;

        public MemberDataViewControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MemberDataViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MemberDataViewControl";
            this.Size = new System.Drawing.Size(401, 321);
            this.ResumeLayout(false);
        }

        public void SetHolder(ICustomView holder)
        {
            this.holder = holder;
        }

        public virtual void SetParams(IParams viewParams) { }

        public string Content
        {
            get { return this.content; }
        }

        protected bool ContentChanged
        {
            get { return this.contentChanged; }
        }

        private void checkContentChanged()
        {
            // Null and empty both hash to 0 here, so loading "" after null reports no change.
            int hash = !string.IsNullOrEmpty(this.content) ?
                this.content.GetHashCode() : 0;
            this.contentChanged = (this.contentHash != hash);
            // The new hash is stored, so loading the same text twice reports a change only the
            // first time; distinct texts with equal hashes read as unchanged.
            if (this.contentChanged)
                this.contentHash = hash;
        }

        public ITournamentItem TournamentItem
        {
            get { return this.tournamentItem; }
        }

        public virtual void SetTournamentItem(ITournamentItem tournamentItem)
        {
            // Only the item is replaced; content is not reloaded, and MemberKind now follows the
            // new item's type.
            this.tournamentItem = tournamentItem;
        }

        public virtual void LoadContent(string content)
        {
            this.content = content;
            this.checkContentChanged();
        }

        public virtual void Close()
        {
        }

        #region CustomView-docked methods

        public virtual ZENTALIO.Props.CustomProperties PropertiesAdapter
        {
            get { return null; }
        }

        public virtual void ProcessCommand(Command command)
        {
            if (command.Kind == CommandKind.CategoryFilterChanged)
            {
                // A filter change only marks the content stale and does not reload it; kinds other
                // than these two are ignored.
                this.invalidateContent();
                return;
            }

            if (command.Kind == CommandKind.SendByEMail)
            {
                this.HandleSendByEMail();
            }
        }

        #endregion

        private void invalidateContent()
        {
            this.contentChanged = true;
            // Zeroing the hash makes the next LoadContent report a change for any non-empty text,
            // even text identical to the current one.
            this.contentHash = 0;
        }

        #region ActionServices

        protected IActionSite GetActionSite()
        {
            IActionSite result = this.TournamentItem.Tournament.GetActionSite();
            if (result != null)
                return result;

            // A null site becomes a GuidedException, so callers receive either a site or an
            // exception.
            throw new GuidedException("ActionSite not found");
        }

        protected ICustomActionFactory GetActionFactory(IActionSite site)
        {
            // SWL items use the site's dedicated factory; Member and unknown items fall back to
            // the general one.
            if (this.MemberKind == MemberKind.SWL)
                return site.SWLActionFactory;
            return site.ActionFactory;
        }

        protected IActionBox GetActionBox(IActionSite site)
        {
            IActionBox result = null;

            ICustomActionFactory fact = this.GetActionFactory(site);
            IParser parser = fact.CreateParser();

            // Without a parser the result stays null and only an error is logged, so callers must
            // handle a null box.
            if (parser != null)
            {
                IActionEnvironment env = this.GetActionEnvironment(site);
                result = parser.CreateActionBox(this.Content, env);
                // The box also keeps the exact content and environment it was parsed from.
                result.Content = this.Content;
                result.Environment = env;
            }
            else
            {
                ZENTALIO.EventLog.Log.WriteError(ZENTALIO.Properties.Resources.
                    CabDataViewControl_UndefinedParser);
            }

            return result;
        }

        protected ICustomActionEngine GetActionEngine(IActionSite site)
        {
            ICustomActionFactory fact = this.GetActionFactory(site);
            return fact.CreateActionEngine();
        }

        protected ICategoryFilter GetCategoryFilter(IActionSite site)
        {
            ICustomActionFactory fact = this.GetActionFactory(site);
            return fact.CreateCategoryFilter(this.TournamentItem.Parent);
        }

        protected IActionEnvironment GetActionEnvironment(IActionSite site)
        {
            ICustomActionFactory fact = this.GetActionFactory(site);
            return fact.CreateActionEnvironment(this.TournamentItem);
        }

        #endregion

        protected MemberKind MemberKind
        {
            get
            {
                // Member is tested first, so it wins if an item matches both checks.
                if (this.tournamentItem is Member)
                    return MemberKind.Member;

                if (this.tournamentItem is ZENTALIO.Core.Project.SWLMember)
                    return MemberKind.SWL;

                return MemberKind.Unknown;
            }
        }

        #region Mail sending

        protected virtual void HandleSendByEMail()
        {
            OutgoingMailParams mailParams = this.GetOutgoingMailParams();
            // The base GetOutgoingMailParams returns null, so nothing is sent unless a subclass
            // supplies parameters.
            if (mailParams == null)
                return;

            IActionSite site = this.GetActionSite();
            if (site == null)
                return;

            string emailTo = string.Empty;
            // Either member type is read through CustomMember for its address; any other item type
            // leaves the recipient empty.
            if (this.tournamentItem is Member)
                emailTo = ((CustomMember)((Member)this.tournamentItem)).EMail;
            else if (this.tournamentItem is SWLMember)
                emailTo = ((CustomMember)((SWLMember)this.tournamentItem)).EMail;

            mailParams.ToAddress = emailTo;

            ZENTALIO.Communications.InternetMail.Send(mailParams,
                site.Settings.SmtpClient);
        }

        protected virtual OutgoingMailParams GetOutgoingMailParams()
        {
            // Override point for subclasses; returning null cancels the send.
            return null;
        }

        #endregion
    }
}
